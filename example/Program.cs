/*
 * Runs the game from text commands: Main builds and loads the first scene, then hands each input
 * line to executar until input ends or Application.Quit raises quitting. Each command advances the
 * engine by one or more frames. It either sets input for that frame or runs an action inside it,
 * between Start and Update; show prints every active object. An exception from a whole command is
 * printed and the loop reads the next line, while one thrown inside a frame's action is logged by
 * Engine.Frame itself.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: loads the first scene, then turns each typed command into frames, input,
/// contacts and ad results for the engine stand-in, until Quit or the end of input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        bool fim = false;
        Application.quitting += () => fim = true;
        iniciar();

        string linha;
        while (!fim && (linha = Console.ReadLine()) != null)
        {
            try
            {
                executar(linha);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message);
            }
        }
    }

    /// <summary>
    /// LoadScene only records the request, so the Frame call is what clears the scene and builds
    /// the title; without it the first command would start from an empty scene.
    /// </summary>
    public static void iniciar()
    {
        Cenas.registrar();
        SceneManager.LoadScene(SceneManager.buildSettings[0].name);
        Engine.Frame();
    }

    public static void executar(string linha)
    {
        // The first word picks the command and resto keeps the rest. p splits resto at every space
        // for commands with several arguments, e.g. "hit PLAYER(Clone) BOLHA" gives p =
        // [PLAYER(Clone), BOLHA].
        string[] partes = linha.Trim().Split(' ', 2);
        string resto = partes.Length > 1 ? partes[1] : "";
        string[] p = resto.Split(' ');

        switch (partes[0])
        {
            case "wait":
                {
                    // Seconds become whole frames: wait 1 gives 60, wait 0.0167 rounds 1.002 to 1,
                    // and anything under half a frame runs none.
                    for (int i = (int)Math.Round(numero(resto) / Engine.FrameTime); i > 0; i--)
                    {
                        Engine.Frame();
                    }
                    break;
                }
            case "mouse":
                {
                    // The button counts as held only for this one frame; a longer press needs
                    // repeated mouse commands.
                    Input.mousePosition = new Vector3(numero(p[0]), numero(p[1]), 0);
                    Input.mouseHeld = true;
                    Engine.Frame();
                    Input.mouseHeld = false;
                    break;
                }
            case "key":
                {
                    Input.keysHeld.Add(Enum.Parse<KeyCode>(resto));
                    Engine.Frame();
                    Input.keysHeld.Clear();
                    break;
                }
            case "click":
                {
                    Engine.Frame(() =>
                    {
                        GameObject alvo = achar(resto);
                        alvo.SendMessage("OnMouseDown");
                        alvo.SendMessage("OnMouseUp");
                    });
                    break;
                }
            case "send":
                {
                    // A number at the end is the value handed to the method.
                    bool comValor = p.Length > 2 && float.TryParse(p[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out _);
                    // For "send GAME CONTROLE reiniciarFase" the last word is not a number, so
                    // metodo is 2, the object is GAME CONTROLE and the method is reiniciarFase. A
                    // trailing number is passed as a string, and MonoBehaviour.Call converts it to
                    // the parameter type.
                    int metodo = p.Length - (comValor ? 2 : 1);
                    Engine.Frame(() => achar(string.Join(" ", p.Take(metodo))).SendMessage(p[metodo], comValor ? p[^1] : null));
                    break;
                }
            case "hit":
                {
                    Engine.Frame(() =>
                    {
                        GameObject a = achar(p[0]), b = achar(p[1]);
                        // Each side is handed the other, so a script on either object can react to
                        // the contact.
                        a.SendMessage("OnCollisionEnter2D", new Collision2D(b));
                        b.SendMessage("OnCollisionEnter2D", new Collision2D(a));
                    });
                    break;
                }
            case "ad":
                {
                    Engine.Frame(() => Advertisement.Close(Enum.Parse<ShowResult>(resto)));
                    break;
                }
            case "show":
                {
                    mostrar();
                    break;
                }
            default:
                {
                    Console.WriteLine("Unknown command: " + linha);
                    break;
                }
        }
    }

    private static float numero(string texto)
    {
        return float.Parse(texto, CultureInfo.InvariantCulture);
    }

    private static GameObject achar(string caminho)
    {
        return GameObject.Find(caminho) ?? throw new ArgumentException("No active object " + caminho);
    }

    /// <summary>
    /// The text renderer: the scene, then each active object with what a player would see of it.
    /// </summary>
    private static void mostrar()
    {
        Scene cena = SceneManager.GetActiveScene();
        Console.WriteLine("Scene " + cena.name + " (" + cena.buildIndex + ")" + (Advertisement.isShowing ? ", an ad is showing" : ""));
        foreach (GameObject obj in Engine.sceneObjects.Where(o => o.activeInHierarchy))
        {
            Transform t = obj.transform;
            string linha = string.Format(CultureInfo.InvariantCulture, "{0} at {1} turned {2:0} scaled {3}",
                Engine.Path(obj), t.position, t.rotation.eulerAngles.z, t.localScale);
            Text texto = obj.GetComponent<Text>();
            Image imagem = obj.GetComponent<Image>();
            if (texto != null)
            {
                linha += " text \"" + texto.text + "\"";
            }
            if (imagem != null)
            {
                linha += imagem.enabled ? " image on" : " image off";
            }
            Console.WriteLine(linha);
        }
    }
}

/*
 * Holds the extra seconds a clock pickup adds; player reads tempoExtra on collision.
 */
using UnityEngine;

public class relogio : MonoBehaviour
{
    public int tempoExtra;
}

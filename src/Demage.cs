/*
 * Declares the two-value Demage enumeration, with members PC and PS.
 */
using UnityEngine;
using UnityEngine.UI;

public enum Demage
{
    PC,
    PS
}

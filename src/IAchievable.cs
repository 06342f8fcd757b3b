/*
 * Contract for objects that take a BigInteger value through UpdateMementos.
 */
using UnityEngine;

public interface IAchievable
{
    void UpdateMementos(BigInteger value);
}

/*
 * Serializable inspector data for one car: object, name, price, lock state and 0–100 stats.
 */
using UnityEngine;
using System;

[Serializable]
public class Vehicle
{
    public GameObject CarObject;
    public string Name;
    public int price;
    public bool isLocked;
    [Header("write between 0 to 100")]
    public float speed, power, handeling;
}

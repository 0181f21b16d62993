/*
 * Pairs an army's selection toggle with the gold price each placed unit costs.
 */
using System;
using UnityEngine.UI;

[Serializable]
public class ArmyInspector
{
    public Toggle army_Toggle;
    public int price;
}

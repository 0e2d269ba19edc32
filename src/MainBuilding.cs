using UnityEngine;

public class MainBuilding : Target
{
}

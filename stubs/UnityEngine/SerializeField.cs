// Unity stand-in: marks a field the scene sets (Unity can't run here).
using System;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

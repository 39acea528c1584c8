using UnityEngine;

/// <summary>
/// The aircraft's shadow, which DetailShow names.
/// </summary>
public class Ombre : MonoBehaviour
{
}

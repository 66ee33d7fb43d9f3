// Base of the QTE's effect scripts (QTEEffect2); QTEManager enables it when a QTE starts.
using UnityEngine;

public class QTEEffect : MonoBehaviour
{
}

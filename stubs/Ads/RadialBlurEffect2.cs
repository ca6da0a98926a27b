// Stand-in for the RadialBlurEffect2 screen effect (not the real thing): draws nothing; only its
// enabled state is used.
using UnityEngine;

public class RadialBlurEffect2 : MonoBehaviour
{
}

// Stand-in for the highlighting plug-in: the two behaviours whose enabled flag the device scripts
// set each frame; nothing is drawn, so the flag is their whole state.
using UnityEngine;

public class HighlightableObject : MonoBehaviour { }

public class SpectrumController : MonoBehaviour { }

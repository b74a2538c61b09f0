using UnityEngine;

public partial class Gadget : MonoBehaviour 
{
}

using UnityEngine;

namespace LanbeVio
{
    public class BaseUIControl : MonoBehaviour
    {
    }
}

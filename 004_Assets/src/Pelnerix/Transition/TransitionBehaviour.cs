/*
 * Declares an empty MonoBehaviour with no fields or methods of its own.
 */
using System.Net.Sockets;
using UnityEngine;

namespace Pelnerix.Transition
{
    class TransitionBehaviour : MonoBehaviour
    {
    }
}

// Replacement for the ThunderEvents script package, written from GameState's calls: an event holds
// the call to a scene object's method that the editor would wire, and a list runs them in order.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ThunderEvents
{
    public class ThunderEventList : MonoBehaviour
    {
        public List<ThunderEvent> List = new List<ThunderEvent>();
    }

    public class ThunderEvent
    {
        readonly Action m_Call;

        public ThunderEvent(Action call)
        {
            m_Call = call;
        }

        public static void Execute(List<ThunderEvent> list)
        {
            foreach (ThunderEvent thunderEvent in list)
                thunderEvent.m_Call();
        }
    }
}

// Plain stand-in for Unity's engine: UnityEngine.Events.UnityEvent.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        /// <summary>
        /// Holds only code listeners; Unity's also runs listeners set in the Inspector.
        /// </summary>
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) => calls.Add(call);

        public void RemoveListener(UnityAction call) => calls.Remove(call);

        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray())
                call();
        }
    }
}

// Stand-in for Unity's UnityEventBase (the engine does not run here): the persistent calls set in a prefab
// (target component, method and one argument), copied with the object by Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    public abstract class UnityEventBase
    {
        internal List<PersistentCall> persistentCalls = new List<PersistentCall>();

        internal class PersistentCall
        {
            public Object target;
            public string method;
            public object argument;
        }

        /// <summary>
        /// Every stored call runs; Unity skips persistent calls whose state is Off.
        /// </summary>
        internal void InvokePersistent()
        {
            foreach (PersistentCall call in persistentCalls.ToArray())
            {
                if (call.target == null)
                {
                    continue;
                }
                foreach (MethodInfo m in call.target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
                {
                    ParameterInfo[] p = m.GetParameters();
                    // Matched by name and argument count, first hit wins; Unity picks the method
                    // by the call's stored argument type.
                    if (m.Name == call.method && p.Length == (call.argument == null ? 0 : 1))
                    {
                        m.Invoke(call.target, p.Length == 0 ? null : new[] { Convert.ChangeType(call.argument, p[0].ParameterType) });
                        break;
                    }
                }
            }
        }

        internal UnityEventBase CopyFor(Dictionary<Object, Object> map)
        {
            UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType());
            foreach (PersistentCall call in persistentCalls)
            {
                Object target = call.target != null && map.TryGetValue(call.target, out Object t) ? t : call.target;
                copy.persistentCalls.Add(new PersistentCall { target = target, method = call.method, argument = call.argument });
            }
            return copy;
        }
    }
}

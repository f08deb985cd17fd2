using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Posts a named Notification to every live observer of the name, by SendMessage of that name; an
/// observer's method that takes no argument gets none.
/// </summary>
public class NotificationCenter
{
    public static NotificationCenter DefaultCenter = new NotificationCenter();

    Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

    public void AddObserver(Component observer, string name)
    {
        if (!observers.ContainsKey(name))
            observers[name] = new List<Component>();
        observers[name].Add(observer);
    }

    public void PostNotification(Component sender, string name)
    {
        PostNotification(sender, name, null);
    }

    public void PostNotification(Component sender, string name, Hashtable data)
    {
        List<Component> list;
        if (!observers.TryGetValue(name, out list))
            return;
        list.RemoveAll(o => o == null);
        Notification notification = new Notification(sender, name, data);
        foreach (Component observer in list.ToArray())
            observer.SendMessage(name, notification, SendMessageOptions.DontRequireReceiver);
    }
}

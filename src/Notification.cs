using System.Collections;
using UnityEngine;

/// <summary>What NotificationCenter hands each observer: who posted, the name, and optional data.</summary>
public class Notification
{
    public Component sender;
    public string name;
    public Hashtable data;

    public Notification(Component sender, string name, Hashtable data)
    {
        this.sender = sender;
        this.name = name;
        this.data = data;
    }
}

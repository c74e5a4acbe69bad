// Plays Unity's part: builds the scene the arguments name and sends it Unity's messages.
using System;
using System.Collections.Generic;
using System.Reflection;
using AudienceNetwork.Utility;
using UnityEngine;

public static class Program {
    /// <summary>
    /// Later arguments are read in order: a bare type name adds a component on a new GameObject,
    /// and name=value sets a public field of the component added last, so a field before any name
    /// throws.
    /// </summary>
    public static void Main(string[] args) {
        AdUtility.screenWidth = double.Parse(args[0]);
        AdUtility.screenHeight = double.Parse(args[1]);
        List<MonoBehaviour> scene = new List<MonoBehaviour>();
        MonoBehaviour last = null;
        for (int i = 2; i < args.Length; i++) {
            string[] pair = args[i].Split('=', 2);
            if (pair.Length == 1) {
                last = (MonoBehaviour)Activator.CreateInstance(Type.GetType(pair[0]));
                last.gameObject = new GameObject();
                scene.Add(last);
            } else {
                FieldInfo field = last.GetType().GetField(pair[0]);
                // Convert.ChangeType turns the text into the field's type, so "true" becomes a
                // bool for a bool field.
                field.SetValue(last, Convert.ChangeType(pair[1], field.FieldType));
            }
        }
        // Awake and OnDestroy reach every component; Start and each of the three Update frames
        // reach only the components enabled when that message is sent.
        Send(scene, "Awake", false);
        Send(scene, "Start", true);
        for (int frame = 0; frame < 3; frame++) {
            Send(scene, "Update", true);
        }
        Send(scene, "OnDestroy", false);
    }

    private static void Send(List<MonoBehaviour> scene, string message, bool enabledOnly) {
        foreach (MonoBehaviour component in scene) {
            // Only non-public instance methods match, so a public handler is never called.
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic);
            if (method != null && (component.enabled || !enabledOnly)) {
                method.Invoke(component, null);
            }
        }
    }
}

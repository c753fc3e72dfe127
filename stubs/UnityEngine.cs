// Stand-in for the Unity engine, which can't run here: only the members that the game's scripts call.
using System;
using System.Reflection;

namespace UnityEngine
{
  public class Component
  {
    public GameObject gameObject;
  }

  public class MonoBehaviour : Component { }

  public class GameObject
  {
    public bool activeSelf = true;

    public void SetActive(bool value)
    {
      activeSelf = value;
    }

    public T AddComponent<T>() where T : Component, new()
    {
      var component = new T();
      component.gameObject = this;
      // Unlike Unity, which runs Start later, before the first frame update, this stub runs Start
      // right after Awake inside AddComponent.
      foreach (var name in new[] { "Awake", "Start" })
        typeof(T).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
      return component;
    }
  }

  public static class Debug
  {
    public static void Log(object message)
    {
      Console.Error.WriteLine(message);
    }
  }
}

namespace UnityEngine.Events
{
  public class UnityEvent
  {
    Action calls;

    public void AddListener(Action call)
    {
      calls += call;
    }

    public void RemoveAllListeners()
    {
      calls = null;
    }

    public void Invoke()
    {
      calls?.Invoke();
    }
  }
}

namespace UnityEngine.UI
{
  public class Text : MonoBehaviour
  {
    public string text = "";
  }

  public class Button : MonoBehaviour
  {
    public Events.UnityEvent onClick = new Events.UnityEvent();
  }
}

/*
 * Gives a type a single global instance. Instance returns the stored one or adds a new T component
 * to the shared SingletonManager object, and every constructed subclass instance overwrites the
 * stored reference. ExecuteAfterCoroutine runs an action once a given coroutine finishes.
 */
using UnityEngine;
using System;

// Base class for singletons working from an object in the scene.
public class Singleton<T> : MonoBehaviour where T : class {
    protected static T _instance;

    public static T Instance {
        get {
            if (_instance == null) {
                // T must be a Component type; otherwise the as cast yields null.
                _instance = (SingletonManager.gameObject.AddComponent(typeof(T))) as T;        
            }
            return _instance;
        }
    }
    
    public static void Instantiate() {
        _instance = Instance;
    }
    
    public Singleton() {
        // Runs for every instance Unity creates, including ones placed in a scene, so the most
        // recently created one wins.
        _instance = this as T;
    }
    
    public void ExecuteAfterCoroutine(System.Collections.IEnumerator coroutine, Action action) {
        StartCoroutine(ExecuteAfterCoroutineActual(coroutine, action));
    }
    
    public System.Collections.IEnumerator ExecuteAfterCoroutineActual(System.Collections.IEnumerator coroutine, Action action) {
        yield return StartCoroutine(coroutine);
        action();
    }
}

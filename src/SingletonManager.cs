/*
 * Lazily creates one GameObject named "-SingletonManager" that survives scene loads and hosts the
 * Singleton components.
 */
using UnityEngine;

public class SingletonManager {
    private static GameObject _gameObject = null;
    public static GameObject gameObject {
        get {
            // Unity's null check is also true after the object is destroyed, so it gets recreated.
            if (_gameObject == null) {
                _gameObject = new GameObject("-SingletonManager");
                GameObject.DontDestroyOnLoad(_gameObject);
            }

            return _gameObject;
        }
    }
}

/*
 * A base for typed PlayerPrefs wrappers: every Value read or write goes straight to the subclass
 * accessors, with no cached copy.
 */
using UnityEngine;

public abstract class SerializedPrefsValue<T> {
    protected string _prefsName;
    protected T _defaultValue;

    protected abstract T GetValue();
    protected abstract void SetValue(T value);

    public SerializedPrefsValue(string prefsName, T defaultValue) {
        _prefsName = prefsName;
        _defaultValue = defaultValue;
    }


    public T Value {
        get { return GetValue(); }
        set { SetValue(value); }
    }
}

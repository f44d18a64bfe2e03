/*
 * Float and int preferences read and written directly through PlayerPrefs, falling back to the
 * given default when the key is absent.
 */
using UnityEngine;

public sealed class SerializedPrefsFloat : SerializedPrefsValue<float> {
    public SerializedPrefsFloat(string prefsName, float defaultValue) : base(prefsName, defaultValue) { }
    protected override float GetValue() {
        return PlayerPrefs.GetFloat(_prefsName, _defaultValue);
    }

    protected override void SetValue(float value) {
        PlayerPrefs.SetFloat(_prefsName, value);
    }
}

/// <summary>
/// Uses the same PlayerPrefs int storage as SerializedPrefsBool, so a bool and an int with one name
/// share the stored number.
/// </summary>
public sealed class SerializedPrefsInt : SerializedPrefsValue<int> {
	public SerializedPrefsInt(string prefsName, int defaultValue) : base(prefsName, defaultValue) { }
	protected override int GetValue() {
		return PlayerPrefs.GetInt(_prefsName, _defaultValue);
	}

	protected override void SetValue(int value) {
		PlayerPrefs.SetInt(_prefsName, value);
	}
}

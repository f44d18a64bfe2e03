/*
 * A bool preference stored as an int: true writes 1 and false writes 0, and any nonzero stored
 * value reads back as true.
 */
using UnityEngine;

public sealed class SerializedPrefsBool : SerializedPrefsValue<bool> {
    public SerializedPrefsBool(string prefsName, bool defaultValue) : base(prefsName, defaultValue) {}
    protected override bool GetValue() {
        return PlayerPrefs.GetInt(_prefsName, _defaultValue ? 1:0) == 0 ? false : true;
    }

    protected override void SetValue(bool value) {
        PlayerPrefs.SetInt(_prefsName, value?1:0);
    }
}

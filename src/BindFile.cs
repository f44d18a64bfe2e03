using UnityEngine;

/// <summary>
/// Атрибуты для настройки инспектора
/// </summary>

public class BindFile : PropertyAttribute
{
    public readonly string FileName;

    /// <summary>
    /// Read by property drawers; the name is fixed once the attribute is built.
    /// </summary>
    public BindFile(string fileName)
    {
        FileName = fileName;
    }
}

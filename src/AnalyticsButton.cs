/*
 * Hooks a tk2dUIItem's click event to SendYMAnalytics while this component is enabled, and holds
 * an analytics category and step list set in the inspector.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnalyticsButton : MonoBehaviour {
    [SerializeField]
    private tk2dUIItem uiItem;
    [SerializeField]
    private string category;
    [SerializeField]
    private List<string> steps;

    private void OnEnable() {
        // Subscribing here and unsubscribing in OnDisable keeps one handler per enabled period,
        // and the check skips a missing or destroyed item.
        if (uiItem)
            uiItem.OnClick += SendYMAnalytics;
    }
    
    private void OnDisable() {
        if (uiItem)
            uiItem.OnClick -= SendYMAnalytics;
    }

    private void SendYMAnalytics() {
    }
}

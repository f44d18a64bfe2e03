/*
 * Declares static analytics entry points: LogEvent overloads taking a category, a parameter name
 * and a string or float value, and an AppMetrica call with an optional parameter list.
 */
using System.Collections.Generic;

public class AnalyticsController{

    public static void LogEvent(string categoryName, string parameterName, string parameterValue) {
    }

    public static void LogEvent(string categoryName, string parameterName, float parameterValue) {
    }

    public static void LogEventToAppMetrica(string message, List<string> parameters = null) {
    }

    private void ExampleEvents() {
    }
}

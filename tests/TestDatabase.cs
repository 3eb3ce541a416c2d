/*
 * Helpers shared by the tests. Install creates a new database file with a random name in the temp
 * folder, and Field, Call and Click reach a form's private fields and handlers by reflection. The
 * assembly attribute runs the tests one at a time, since they share the installed database and
 * static state.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helpers: a fresh database file per test, and calls to a form's private handlers.
/// </summary>
internal static class TestDatabase
{
    internal static String Install()
    {
        String path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
        new DatabaseInstaller().Install(path);
        return path;
    }

    internal static Object Field(Object target, String name)
    {
        return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    internal static Object Call(Object target, String name, params Object[] args)
    {
        // Finds public methods as well. An overloaded name makes GetMethod throw
        // AmbiguousMatchException, and any exception from the called method comes back wrapped in
        // TargetInvocationException.
        return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);
    }

    internal static void Click(Object target, String name)
    {
        // Passes the target itself as the sender, with empty event args, the shape of a standard
        // event handler.
        Call(target, name, target, EventArgs.Empty);
    }
}

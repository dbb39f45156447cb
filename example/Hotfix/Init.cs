/*
 * Script code of the hot-update assembly. AppMain looks up Init.Start by type and method name and
 * runs it through the AppDomain after loading the assembly. The other classes derive from or
 * implement CLR types: CustomYieldInstruction, IComparer<Item> and IDisposable. AppMain registers
 * a cross-binding adaptor for each of those types.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Hotfix
{
    /// <summary>
    /// The hot-update entry that AppMain runs.
    /// </summary>
    public static class Init
    {
        public static void Start()
        {
            Console.WriteLine("Hotfix.Init.Start runs");
            // AppMain.instance is set in AppMain.Awake, which runs before the AppMain.Start that
            // calls this, so it is set here.
            Console.WriteLine("AppMain.instance.EditorMode: " + AppMain.instance.EditorMode);
        }
    }

    /// <summary>
    /// Keeps waiting for its first three checks.
    /// </summary>
    public class WaitThreeChecks : CustomYieldInstruction
    {
        int checks;

        /// <summary>
        /// Pre-increment: calls one to three give true and the fourth gives false. Later calls keep
        /// counting, so it stays false.
        /// </summary>
        public override bool keepWaiting { get { return ++checks <= 3; } }
    }

    public class Item
    {
        readonly int value;

        public Item(int value)
        {
            this.value = value;
        }

        public int Value { get { return value; } }

        public override string ToString()
        {
            return value.ToString();
        }
    }

    /// <summary>
    /// Sorts items from the highest value down.
    /// </summary>
    public class ItemComparer : IComparer<Item>
    {
        public int Compare(Item x, Item y)
        {
            // Arguments are compared in reverse. For x = 2 and y = 5, 5.CompareTo(2) is positive,
            // so 5 sorts first.
            return y.Value.CompareTo(x.Value);
        }
    }

    public class Resource : IDisposable
    {
        bool disposed;

        public void Dispose()
        {
            // Only sets a flag, so a second call changes nothing.
            disposed = true;
        }

        public override string ToString()
        {
            return disposed ? "disposed" : "open";
        }
    }
}

/*
 * Drives the EventMgr instance through NativeEventBridge calls that take raw char pointers, and
 * expects each call to reach only the handlers registered under its id with a matching delegate
 * type, in registration order.
 */
using System;
using System.Collections.Generic;
using NativeCallback;
using Xunit;

namespace Addons.Tests
{
    public unsafe class NativeCallbackTests
    {
        [Fact]
        public void DirectIndirectAndNamedCallsReachTheHandlersOfTheirShapeInOrder()
        {
            var seen = new List<string>();
            EventMgr mgr = EventMgr.GetInstance();
            mgr.RegisterHandler("direct", new Action<string, int>((s, n) => seen.Add("direct " + s + " " + n)));
            // Notify passes an int, so this double-typed handler under the same id must be
            // skipped.
            mgr.RegisterHandler("direct", new Action<string, double>((s, d) => seen.Add("wrong shape")));
            mgr.RegisterHandler("direct", new Action<string, int>((s, n) => seen.Add("second direct")));
            mgr.RegisterHandler("indirect", new Action<double, bool>((d, b) => seen.Add("indirect " + d + " " + b)));
            mgr.RegisterHandler("named", new Action<int, int, int>((a, b, c) => seen.Add("named " + a + b + c)));
            mgr.RegisterHandler("other", new Action<int, int, int>((a, b, c) => seen.Add("other id")));

            // fixed pins the managed strings so their char pointers stay valid for the calls.
            fixed (char* direct = "direct", indirect = "indirect", named = "named", text = "clip", unheard = "unheard")
            {
                // An id with no handlers must add nothing to the list.
                NativeEventBridge.NotifyVoid(unheard);
                NativeEventBridge.Notify(direct, text, 7);
                char* id = indirect;
                double value = 4;
                bool flag = true;
                // The indirect form takes a pointer to each argument, including a pointer to the
                // id pointer.
                NativeEventBridge.NotifyIndirect(&id, &value, &flag);
                NativeEventBridge.NotifyIntIntInt(named, 1, 2, 3);
            }

            Assert.Equal(new[] { "direct clip 7", "second direct", "indirect 4 True", "named 123" }, seen);
        }
    }
}

/*
 * Converts event calls that arrive with native arguments into calls on the object returned by
 * EventMgr.GetInstance. Each method copies null-terminated UTF-16 character pointers into managed
 * strings and forwards double, int and bool values as they are. It then calls NotifyEvent with
 * generic type arguments that follow its own parameter order. Three families cover the same
 * argument shapes: Notify takes values directly, NotifyIndirect takes a pointer to each value and
 * reads it during the call, and NotifyChar, NotifyDouble and the rest repeat the Notify shapes
 * under names that spell out their payload types. No method keeps state, and GetInstance is called
 * again on every notification; ToManagedString and PassThrough notify nothing.
 */
using System.Runtime.InteropServices;
using NativeCallback;

/// <summary>
/// Has only static methods and no fields, so nothing needs to be constructed or initialized before
/// calling in. Being internal, it can be reached only from inside its own assembly.
/// </summary>
internal class NativeEventBridge
{
    /// <summary>
    /// Goes through one extra level of indirection. The text pointer must point to a valid char
    /// pointer, and that pointer must address a null-terminated run of UTF-16 characters. A null
    /// outer pointer fails on the dereference itself, before any string is built.
    /// </summary>
    internal static unsafe string ToManagedString(char** text)
    {
        // The string constructor copies characters up to, but not including, the first '\0'. For a
        // buffer holding 'S','a','v','e','\0' the result is "Save" with length 4. Because the
        // result is a copy, the native buffer no longer matters once this returns.
        return new string(*text);
    }

    /// <summary>
    /// This is the zero-payload event, so only the identifier crosses over. The id pointer must
    /// stay valid until the copy below finishes, since nothing here holds on to it afterwards.
    /// </summary>
    internal static unsafe void Notify(char* id)
    {
        // Uses the non-generic NotifyEvent, unlike the other Notify overloads, because there is no
        // payload type to supply.
        EventMgr.GetInstance().NotifyEvent(new string(id));
    }

    /// <summary>
    /// Takes one string payload. Both pointers are copied into new managed strings, so the event
    /// receives .NET strings and never the native memory.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1)
    {
        // GetInstance is evaluated before either string is built, and then id and arg1 are
        // converted left to right. If a conversion throws, NotifyEvent is never reached.
        EventMgr.GetInstance().NotifyEvent<string>(new string(id), new string(arg1));
    }

    /// <summary>
    /// Every char* parameter in this class is turned into a string, so two character-pointer
    /// payloads become two string type arguments. No overload produces a char-typed payload.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, char* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, string>(new string(id), new string(arg1), new string(arg2));
    }

    /// <summary>
    /// This is the widest all-string shape. Every family in this class stops at three payloads
    /// after the identifier.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, char* arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, string, string>(new string(id), new string(arg1), new string(arg2), new string(arg3));
    }

    /// <summary>
    /// For three-payload shapes, overload resolution picks the method by the fourth parameter's
    /// type. A managed call passing 1.0 last lands here, while passing 1 selects the int overload
    /// two methods below.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, char* arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, string, double>(new string(id), new string(arg1), new string(arg2), arg3);
    }

    /// <summary>
    /// The U1 attribute describes the bool as a single native byte when this method is reached
    /// through marshaling. That matches a caller that passes a one-byte boolean rather than the
    /// four-byte default boolean layout.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, char* arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        // By this point arg3 is an ordinary managed bool; the attribute only governed how the
        // incoming native value was read.
        EventMgr.GetInstance().NotifyEvent<string, string, bool>(new string(id), new string(arg1), new string(arg2), arg3);
    }

    /// <summary>
    /// The int is a 32-bit value passed through with no conversion. For example, with strings "a"
    /// and "b" and the number 7, the last argument NotifyEvent receives is 7.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, char* arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, string, int>(new string(id), new string(arg1), new string(arg2), arg3);
    }

    /// <summary>
    /// The type arguments follow parameter order exactly. A string-then-double call raises the
    /// string, double pairing, while a double-then-string call goes through the overload at the
    /// double-led group and raises the reversed pairing.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, double arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, double>(new string(id), new string(arg1), arg2);
    }

    /// <summary>
    /// In mixed shapes only pointer arguments are converted. The double in the middle is forwarded
    /// untouched between two copied strings.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, double arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, string>(new string(id), new string(arg1), arg2, new string(arg3));
    }

    /// <summary>
    /// Doubles are passed by value with no rounding or range check. A NaN or infinity from the
    /// caller therefore reaches the event as NaN or infinity.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, double arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, double>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// The bool marshaling attribute applies only to arg3; arg2 is a plain double, so the two are
    /// read with different native sizes.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, double arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, bool>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// Example: with arg1 "t", arg2 0.25 and arg3 3, the call becomes NotifyEvent&lt;string,
    /// double, int&gt;(id, "t", 0.25, 3).
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, double arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, int>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// Example: with arg1 "x" and arg2 true, the event is raised with type list string, bool and
    /// values "x", true.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, [MarshalAs(UnmanagedType.U1)] bool arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool>(new string(id), new string(arg1), arg2);
    }

    /// <summary>
    /// Two strings surround a bool here. The bool needs no conversion, so only id, arg1 and arg3
    /// allocate new strings.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, string>(new string(id), new string(arg1), arg2, new string(arg3));
    }

    /// <summary>
    /// A bool in second position still carries the one-byte marshaling attribute, just as it does
    /// in third position elsewhere.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, double>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// Both bools carry the U1 attribute, so each is read as its own single byte rather than as a
    /// packed pair.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, bool>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// Example: arg2 false and arg3 0 arrive as false and 0; nothing here treats zero or false
    /// specially.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, int>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// An int second payload passes through unchecked, so zero, negative and int.MinValue values
    /// all reach the event unchanged.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, int arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, int>(new string(id), new string(arg1), arg2);
    }

    /// <summary>
    /// Here the int sits between two strings; the string copies happen before and after it, in
    /// argument order.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, int arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, string>(new string(id), new string(arg1), arg2, new string(arg3));
    }

    /// <summary>
    /// An int and a double sit side by side, so the call uses the string, int, double type list.
    /// Swapping them on the calling side selects the double-then-int overload and a different type
    /// list.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, int arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, double>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// This has the same U1 rule for the trailing bool as the other shapes that end in bool.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, int arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, bool>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// Example: arg2 10 and arg3 -10 arrive as 10 and -10 in that order, with no widening to long.
    /// </summary>
    internal static unsafe void Notify(char* id, char* arg1, int arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, int>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// This is the first overload whose leading payload is a number; only id needs converting.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1)
    {
        // Example: an arg1 of 0.5 leads to NotifyEvent<double>(copied id, 0.5).
        EventMgr.GetInstance().NotifyEvent<double>(new string(id), arg1);
    }

    /// <summary>
    /// The double comes first and the string second, so this produces the reverse type list of the
    /// string-then-double overload above.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, char* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, string>(new string(id), arg1, new string(arg2));
    }

    /// <summary>
    /// Example: 1.5 followed by "a" and "b" becomes NotifyEvent&lt;double, string, string&gt;(id,
    /// 1.5, "a", "b").
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, char* arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, string>(new string(id), arg1, new string(arg2), new string(arg3));
    }

    /// <summary>
    /// Two doubles surround a string, and each double keeps its exact bit pattern.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, char* arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, double>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// The trailing bool is marshaled as one byte, while the leading double is an 8-byte value.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, char* arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, bool>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// A double, then a string, then an int arrive in that order with the same type order.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, char* arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, int>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// With both payloads double, the static argument types choose the overload. A managed call
    /// with 1 and 2 would match the int, int overload instead, so pass 1.0 and 2.0 to reach this
    /// one.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, double arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, double>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// Only arg3 is a pointer here, so it is the only payload that allocates a string.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, double arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// Three doubles need no conversion at all; only the identifier is copied.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, double arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Example: 2.0, 3.0 and true become NotifyEvent&lt;double, double, bool&gt;(id, 2.0, 3.0,
    /// true).
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, double arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// An int in last place keeps its sign and value; for example -4 arrives as -4.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, double arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// A double and a one-byte bool make up this two-payload shape.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, [MarshalAs(UnmanagedType.U1)] bool arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The string copy in this shape happens last, after both value payloads have already been
    /// read.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// The bool sits between two doubles; its attribute does not affect how the doubles are read.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Both bools carry the U1 attribute, and the leading double is forwarded unchanged.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The types run double, bool, int, matching the parameter order.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Example: 9.75 and 2 arrive as NotifyEvent&lt;double, int&gt;(id, 9.75, 2); the int is not
    /// converted to double.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, int arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, int>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The trailing string is copied only after both numbers have been passed in as values.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, int arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// The int sits between two doubles, and each keeps its own type in the type list.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, int arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The trailing bool is read as one byte, as in every other direct overload that has a bool
    /// parameter.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, int arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// This ends the double-led group. Every second type and every third type pairs with a leading
    /// double across the methods above.
    /// </summary>
    internal static unsafe void Notify(char* id, double arg1, int arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The bool-led group mirrors the string, double and int-led groups, with the full set of
    /// second and third payload types for a leading bool.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1)
    {
        // Example: true arrives as NotifyEvent<bool>(id, true).
        EventMgr.GetInstance().NotifyEvent<bool>(new string(id), arg1);
    }

    /// <summary>
    /// Example: false and "on" become the pair false, "on" with type list bool, string.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, char* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string>(new string(id), arg1, new string(arg2));
    }

    /// <summary>
    /// Two strings follow the bool. Their copies are made in order after the bool value has been
    /// taken.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, char* arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, string>(new string(id), arg1, new string(arg2), new string(arg3));
    }

    /// <summary>
    /// A bool, then a string, then a double keep that order as the type arguments.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, char* arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, double>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// Two bools surround a string, and each bool has its own U1 attribute. Their read order has no
    /// effect because they are plain values.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, char* arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, bool>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// The shape is bool, string, int; an int of 0 is forwarded as 0.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, char* arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, int>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// A one-byte bool is followed by an 8-byte double, and each is marshaled according to its own
    /// parameter.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, double arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The string is copied last, after both value payloads have been taken.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, double arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// Example: true, 1.0 and 2.0 become NotifyEvent&lt;bool, double, double&gt;(id, true, 1.0,
    /// 2.0).
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, double arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The bools are in first and third position, with the double between them.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, double arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The types run bool, double, int, in parameter order.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, double arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Example: two bools false and true arrive as false, true with type list bool, bool.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, [MarshalAs(UnmanagedType.U1)] bool arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// Two bool values are passed through before arg3 is copied into a string.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// The type list is bool, bool, double, and the double is not altered.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// All three payloads are bools, each marshaled as one byte. For example, true, false, true
    /// arrives as NotifyEvent&lt;bool, bool, bool&gt;(id, true, false, true).
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Two bools are followed by an int, in the same order as the parameters.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// A bool and an int are both passed by value, so only id is converted.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, int arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The shape is bool, int, string; the string copy is the last conversion.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, int arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// The int and double stay distinct types, bool, int, double, even when their values are equal.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, int arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The bools are in first and third position around an int, and each is read as one byte.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, int arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// This closes the bool-led group: bool first, then two ints.
    /// </summary>
    internal static unsafe void Notify(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, int arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The int-led group starts here. An int payload keeps its exact value, so -1 stays -1 and is
    /// not reinterpreted.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1)
    {
        EventMgr.GetInstance().NotifyEvent<int>(new string(id), arg1);
    }

    /// <summary>
    /// Example: 5 and "go" arrive as NotifyEvent&lt;int, string&gt;(id, 5, "go").
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, char* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, string>(new string(id), arg1, new string(arg2));
    }

    /// <summary>
    /// Two strings follow the int, and both are copied after the int value is taken.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, char* arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, string>(new string(id), arg1, new string(arg2), new string(arg3));
    }

    /// <summary>
    /// The types run int, string, double, with each value forwarded without conversion.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, char* arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, double>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// The trailing bool carries the U1 attribute; the leading int is a plain 32-bit value.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, char* arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, bool>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// Two ints surround a string, and each keeps its own value.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, char* arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, int>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// An int in first place and a double in second form a different type list from the
    /// double-then-int overload.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, double arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, double>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The string is copied last, after the int and double have been taken.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, double arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// Example: 2, 0.5 and 0.25 become NotifyEvent&lt;int, double, double&gt;(id, 2, 0.5, 0.25).
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, double arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The type list is int, double, bool, and the bool is one byte.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, double arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The double sits between two ints, and the ints are not widened to double.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, double arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// An int is followed by a one-byte bool.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, [MarshalAs(UnmanagedType.U1)] bool arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The shape is int, bool, string, with one string copied at the end.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// The types run int, bool, double, in parameter order.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Two bools follow the int, and each is marshaled as one byte.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The ints are in first and third position around a bool.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Example: 3 and 4 arrive as NotifyEvent&lt;int, int&gt;(id, 3, 4).
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, int arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, int>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// Two ints are followed by a string copied from arg3.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, int arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// The shape is int, int, double; the final double is forwarded as given.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, int arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Two ints are followed by a one-byte bool.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, int arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// This is the last direct overload. Three ints such as 1, 2, 3 become NotifyEvent&lt;int, int,
    /// int&gt;(id, 1, 2, 3), and no pointer other than id is read.
    /// </summary>
    internal static unsafe void Notify(char* id, int arg1, int arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The pointer-to-value family begins here. Every argument, including id, arrives as an
    /// address, and each value is read once at the moment of the call. Each address needs to stay
    /// valid only until this method returns.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id)
    {
        // This gives the same result as the zero-payload Notify, after one extra dereference to
        // find the character buffer.
        EventMgr.GetInstance().NotifyEvent(new string(*id));
    }

    /// <summary>
    /// Each char** is dereferenced to reach its buffer and then copied. The pointers themselves
    /// never reach the event.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1)
    {
        EventMgr.GetInstance().NotifyEvent<string>(new string(*id), new string(*arg1));
    }

    /// <summary>
    /// Both payload pointers and the id pointer each need two valid levels: the outer slot and the
    /// characters it points to.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, char** arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, string>(new string(*id), new string(*arg1), new string(*arg2));
    }

    /// <summary>
    /// Four strings are built in the order id, arg1, arg2, arg3 before NotifyEvent runs.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, char** arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, string, string>(new string(*id), new string(*arg1), new string(*arg2), new string(*arg3));
    }

    /// <summary>
    /// Strings need two dereferences, while the double needs one. The double is read here, so later
    /// changes to the caller's variable do not reach the event.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, char** arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, string, double>(new string(*id), new string(*arg1), new string(*arg2), *arg3);
    }

    /// <summary>
    /// A bool* is read as the single byte at that address, which is the size of a C# bool. There is
    /// no marshaling attribute on pointer parameters.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, char** arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, string, bool>(new string(*id), new string(*arg1), new string(*arg2), *arg3);
    }

    /// <summary>
    /// Example: if arg3 points to an int holding 42, the event receives 42 as its last argument.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, char** arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, string, int>(new string(*id), new string(*arg1), new string(*arg2), *arg3);
    }

    /// <summary>
    /// One read through arg2 gives the double value; the event never sees the address.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, double* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, double>(new string(*id), new string(*arg1), *arg2);
    }

    /// <summary>
    /// The double in the middle is read between the two string copies, in argument order.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, double* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, string>(new string(*id), new string(*arg1), *arg2, new string(*arg3));
    }

    /// <summary>
    /// Both doubles are read through their pointers, with no conversion.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, double* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, double>(new string(*id), new string(*arg1), *arg2, *arg3);
    }

    /// <summary>
    /// The double is read through arg2 and the bool byte through arg3.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, double* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, bool>(new string(*id), new string(*arg1), *arg2, *arg3);
    }

    /// <summary>
    /// The double and the int are each read once through their pointers.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, double* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, int>(new string(*id), new string(*arg1), *arg2, *arg3);
    }

    /// <summary>
    /// The bool is read through a pointer, so the caller must store it as one byte.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, bool* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool>(new string(*id), new string(*arg1), *arg2);
    }

    /// <summary>
    /// The bool is read before arg3 is dereferenced twice and copied.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, bool* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, string>(new string(*id), new string(*arg1), *arg2, new string(*arg3));
    }

    /// <summary>
    /// This is the pointer form of the string, bool, double shape.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, bool* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, double>(new string(*id), new string(*arg1), *arg2, *arg3);
    }

    /// <summary>
    /// Two bool pointers are each read as one byte.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, bool* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, bool>(new string(*id), new string(*arg1), *arg2, *arg3);
    }

    /// <summary>
    /// The bool and int values are taken from their addresses in order.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, bool* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, int>(new string(*id), new string(*arg1), *arg2, *arg3);
    }

    /// <summary>
    /// Example: if arg2 points to 7, this raises NotifyEvent&lt;string, int&gt;(id, arg1 string,
    /// 7).
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, int* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, int>(new string(*id), new string(*arg1), *arg2);
    }

    /// <summary>
    /// The int is read between two string copies.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, int* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, string>(new string(*id), new string(*arg1), *arg2, new string(*arg3));
    }

    /// <summary>
    /// The int, then the double, are read through their pointers.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, int* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, double>(new string(*id), new string(*arg1), *arg2, *arg3);
    }

    /// <summary>
    /// The int is read first and then the bool byte.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, int* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, bool>(new string(*id), new string(*arg1), *arg2, *arg3);
    }

    /// <summary>
    /// Two int reads follow the string copies.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, char** arg1, int* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, int>(new string(*id), new string(*arg1), *arg2, *arg3);
    }

    /// <summary>
    /// Example: with *arg1 equal to 2.5, this raises NotifyEvent&lt;double&gt;(id, 2.5).
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1)
    {
        EventMgr.GetInstance().NotifyEvent<double>(new string(*id), *arg1);
    }

    /// <summary>
    /// The double is read before the string at arg2 is copied.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, char** arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, string>(new string(*id), *arg1, new string(*arg2));
    }

    /// <summary>
    /// The pointer form of the double, string, string shape, with both strings copied after the
    /// double is read.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, char** arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, string>(new string(*id), *arg1, new string(*arg2), new string(*arg3));
    }

    /// <summary>
    /// Two doubles are read on either side of one string copy.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, char** arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, double>(new string(*id), *arg1, new string(*arg2), *arg3);
    }

    /// <summary>
    /// The double is read, then the string is copied, then the bool byte is read.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, char** arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, bool>(new string(*id), *arg1, new string(*arg2), *arg3);
    }

    /// <summary>
    /// This is the pointer form of the double, string, int shape.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, char** arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, int>(new string(*id), *arg1, new string(*arg2), *arg3);
    }

    /// <summary>
    /// Both doubles are read once each; the addresses may differ or be the same, since only the
    /// values matter.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, double* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, double>(new string(*id), *arg1, *arg2);
    }

    /// <summary>
    /// The string copy comes last, after two double reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, double* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, string>(new string(*id), *arg1, *arg2, new string(*arg3));
    }

    /// <summary>
    /// Three double reads and no payload strings; only id is copied.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, double* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, double>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The double reads come first and the bool byte comes last.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, double* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, bool>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The double, double, int values are taken in parameter order.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, double* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, int>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The double is read first and then the bool byte.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, bool* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool>(new string(*id), *arg1, *arg2);
    }

    /// <summary>
    /// The pointer form of the double, bool, string shape.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, bool* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, string>(new string(*id), *arg1, *arg2, new string(*arg3));
    }

    /// <summary>
    /// A bool byte sits between two double reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, bool* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, double>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// Two bool bytes follow one double read.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, bool* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, bool>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The double, bool and int are each read once through their addresses.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, bool* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, int>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The double and int are read as values; the int is not converted.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, int* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, int>(new string(*id), *arg1, *arg2);
    }

    /// <summary>
    /// The string copy follows the double and int reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, int* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, string>(new string(*id), *arg1, *arg2, new string(*arg3));
    }

    /// <summary>
    /// An int read sits between two double reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, int* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, double>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// This ends with a bool byte, like the other pointer shapes that end in bool.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, int* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, bool>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// This closes the double-led pointer group with two int reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, double* arg1, int* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, int>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The bool-led pointer group starts here, and the bool is read as a single byte.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1)
    {
        EventMgr.GetInstance().NotifyEvent<bool>(new string(*id), *arg1);
    }

    /// <summary>
    /// The bool byte is read and then the string is copied.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, char** arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string>(new string(*id), *arg1, new string(*arg2));
    }

    /// <summary>
    /// Two strings are copied after the bool read.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, char** arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, string>(new string(*id), *arg1, new string(*arg2), new string(*arg3));
    }

    /// <summary>
    /// The pointer form of the bool, string, double shape.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, char** arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, double>(new string(*id), *arg1, new string(*arg2), *arg3);
    }

    /// <summary>
    /// The bool bytes at arg1 and arg3 are read around one string copy.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, char** arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, bool>(new string(*id), *arg1, new string(*arg2), *arg3);
    }

    /// <summary>
    /// The bool, string, int values are taken in parameter order.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, char** arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, int>(new string(*id), *arg1, new string(*arg2), *arg3);
    }

    /// <summary>
    /// The bool byte is read first and then the double.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, double* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double>(new string(*id), *arg1, *arg2);
    }

    /// <summary>
    /// The string is copied after the bool and double reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, double* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, string>(new string(*id), *arg1, *arg2, new string(*arg3));
    }

    /// <summary>
    /// Two double reads follow the bool byte.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, double* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, double>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The bools are in first and third position, read through pointers.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, double* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, bool>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The pointer form of the bool, double, int shape.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, double* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, int>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// Two bool bytes are read, one from each address.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, bool* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool>(new string(*id), *arg1, *arg2);
    }

    /// <summary>
    /// The string is copied after two bool reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, bool* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, string>(new string(*id), *arg1, *arg2, new string(*arg3));
    }

    /// <summary>
    /// Two bool reads are followed by one double read.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, bool* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, double>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// Three single-byte reads, one per bool pointer.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, bool* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, bool>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// Two bool reads are followed by one int read.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, bool* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, int>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The bool byte is read and then the int.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, int* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int>(new string(*id), *arg1, *arg2);
    }

    /// <summary>
    /// The string copy is the last step, after the bool and int reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, int* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, string>(new string(*id), *arg1, *arg2, new string(*arg3));
    }

    /// <summary>
    /// The pointer form of the bool, int, double shape.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, int* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, double>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The bools in first and third position are each read as one byte.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, int* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, bool>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// This closes the bool-led pointer group with two int reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, bool* arg1, int* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, int>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// Example: if arg1 points to -3, the event receives -3 as its only payload.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1)
    {
        EventMgr.GetInstance().NotifyEvent<int>(new string(*id), *arg1);
    }

    /// <summary>
    /// The int is read and then the string is copied.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, char** arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, string>(new string(*id), *arg1, new string(*arg2));
    }

    /// <summary>
    /// Two strings are copied after the int read.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, char** arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, string>(new string(*id), *arg1, new string(*arg2), new string(*arg3));
    }

    /// <summary>
    /// The pointer form of the int, string, double shape.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, char** arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, double>(new string(*id), *arg1, new string(*arg2), *arg3);
    }

    /// <summary>
    /// The bool byte read comes after the string copy.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, char** arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, bool>(new string(*id), *arg1, new string(*arg2), *arg3);
    }

    /// <summary>
    /// Two int reads surround one string copy.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, char** arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, int>(new string(*id), *arg1, new string(*arg2), *arg3);
    }

    /// <summary>
    /// The int, then the double, are read through their pointers.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, double* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, double>(new string(*id), *arg1, *arg2);
    }

    /// <summary>
    /// The string is copied after the int and double reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, double* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, string>(new string(*id), *arg1, *arg2, new string(*arg3));
    }

    /// <summary>
    /// Two double reads follow the int.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, double* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, double>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The pointer form of the int, double, bool shape.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, double* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, bool>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// A double read sits between two int reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, double* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, int>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The int is read and then the bool byte.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, bool* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool>(new string(*id), *arg1, *arg2);
    }

    /// <summary>
    /// The string copy follows the int and bool reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, bool* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, string>(new string(*id), *arg1, *arg2, new string(*arg3));
    }

    /// <summary>
    /// The int, bool and double values are taken in parameter order.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, bool* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, double>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// Two bool bytes follow the int read.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, bool* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, bool>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// The ints in first and third position are read around a bool byte.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, bool* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, int>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// Example: pointers to 3 and 4 give NotifyEvent&lt;int, int&gt;(id, 3, 4).
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, int* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, int>(new string(*id), *arg1, *arg2);
    }

    /// <summary>
    /// The string copy comes after two int reads.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, int* arg2, char** arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, string>(new string(*id), *arg1, *arg2, new string(*arg3));
    }

    /// <summary>
    /// Two int reads are followed by one double read.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, int* arg2, double* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, double>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// Two int reads are followed by a bool byte.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, int* arg2, bool* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, bool>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// This is the last pointer overload. Three int addresses are each read once, left to right,
    /// after the id string is built.
    /// </summary>
    internal static unsafe void NotifyIndirect(char** id, int* arg1, int* arg2, int* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, int>(new string(*id), *arg1, *arg2, *arg3);
    }

    /// <summary>
    /// Returns its argument without reading it, so a null or dangling pointer comes back unchanged
    /// and no memory is touched.
    /// </summary>
    internal static unsafe double* PassThrough(double* value)
    {
        return value;
    }

    /// <summary>
    /// The bool overload hands back the same address; the byte it points to is neither read nor
    /// checked.
    /// </summary>
    internal static unsafe bool* PassThrough(bool* value)
    {
        return value;
    }

    /// <summary>
    /// The int overload returns its pointer as given; any read of the value happens in the caller,
    /// not here.
    /// </summary>
    internal static unsafe int* PassThrough(int* value)
    {
        return value;
    }

    /// <summary>
    /// The named family begins here. It uses the same conversions and NotifyEvent calls as the
    /// Notify overloads, but each name spells out the payload types in order. That lets a method be
    /// picked by name alone, without overload resolution on parameter types.
    /// </summary>
    internal static unsafe void NotifyVoid(char* id)
    {
        // This gives the same result as the zero-payload Notify; "Void" in the name means there is
        // no payload.
        EventMgr.GetInstance().NotifyEvent(new string(id));
    }

    /// <summary>
    /// "Char" in these names stands for a char* argument that becomes a string, not a
    /// single-character payload.
    /// </summary>
    internal static unsafe void NotifyChar(char* id, char* arg1)
    {
        EventMgr.GetInstance().NotifyEvent<string>(new string(id), new string(arg1));
    }

    /// <summary>
    /// Two character pointers give two strings, matching the name's Char, Char order.
    /// </summary>
    internal static unsafe void NotifyCharChar(char* id, char* arg1, char* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, string>(new string(id), new string(arg1), new string(arg2));
    }

    /// <summary>
    /// Three copied strings, as in the all-string Notify overload.
    /// </summary>
    internal static unsafe void NotifyCharCharChar(char* id, char* arg1, char* arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, string, string>(new string(id), new string(arg1), new string(arg2), new string(arg3));
    }

    /// <summary>
    /// The name lists Char, Char, Double, which matches the parameter and type argument order.
    /// </summary>
    internal static unsafe void NotifyCharCharDouble(char* id, char* arg1, char* arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, string, double>(new string(id), new string(arg1), new string(arg2), arg3);
    }

    /// <summary>
    /// The trailing bool keeps the U1 attribute, as in the matching Notify overload.
    /// </summary>
    internal static unsafe void NotifyCharCharBool(char* id, char* arg1, char* arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, string, bool>(new string(id), new string(arg1), new string(arg2), arg3);
    }

    /// <summary>
    /// The last payload is forwarded as a 32-bit int.
    /// </summary>
    internal static unsafe void NotifyCharCharInt(char* id, char* arg1, char* arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, string, int>(new string(id), new string(arg1), new string(arg2), arg3);
    }

    /// <summary>
    /// Example: "k" and 1.25 arrive as NotifyEvent&lt;string, double&gt;(id, "k", 1.25).
    /// </summary>
    internal static unsafe void NotifyCharDouble(char* id, char* arg1, double arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, double>(new string(id), new string(arg1), arg2);
    }

    /// <summary>
    /// The double passes through between two string copies.
    /// </summary>
    internal static unsafe void NotifyCharDoubleChar(char* id, char* arg1, double arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, string>(new string(id), new string(arg1), arg2, new string(arg3));
    }

    /// <summary>
    /// Two doubles are forwarded without conversion after the string.
    /// </summary>
    internal static unsafe void NotifyCharDoubleDouble(char* id, char* arg1, double arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, double>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// A double is followed by a one-byte bool.
    /// </summary>
    internal static unsafe void NotifyCharDoubleBool(char* id, char* arg1, double arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, bool>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// The name order Char, Double, Int is also the type argument order.
    /// </summary>
    internal static unsafe void NotifyCharDoubleInt(char* id, char* arg1, double arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, double, int>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// A string is followed by a one-byte bool.
    /// </summary>
    internal static unsafe void NotifyCharBool(char* id, char* arg1, [MarshalAs(UnmanagedType.U1)] bool arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool>(new string(id), new string(arg1), arg2);
    }

    /// <summary>
    /// Two strings surround a bool.
    /// </summary>
    internal static unsafe void NotifyCharBoolChar(char* id, char* arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, string>(new string(id), new string(arg1), arg2, new string(arg3));
    }

    /// <summary>
    /// The bool is read as one byte, then a double follows.
    /// </summary>
    internal static unsafe void NotifyCharBoolDouble(char* id, char* arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, double>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// Both bools have the U1 attribute.
    /// </summary>
    internal static unsafe void NotifyCharBoolBool(char* id, char* arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, bool>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// The name order Char, Bool, Int gives string, bool, int.
    /// </summary>
    internal static unsafe void NotifyCharBoolInt(char* id, char* arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, bool, int>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// Example: "n" and 12 become NotifyEvent&lt;string, int&gt;(id, "n", 12).
    /// </summary>
    internal static unsafe void NotifyCharInt(char* id, char* arg1, int arg2)
    {
        EventMgr.GetInstance().NotifyEvent<string, int>(new string(id), new string(arg1), arg2);
    }

    /// <summary>
    /// The int is forwarded between two string copies.
    /// </summary>
    internal static unsafe void NotifyCharIntChar(char* id, char* arg1, int arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, string>(new string(id), new string(arg1), arg2, new string(arg3));
    }

    /// <summary>
    /// An int is followed by a double, each keeping its type.
    /// </summary>
    internal static unsafe void NotifyCharIntDouble(char* id, char* arg1, int arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, double>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// This ends in a one-byte bool after an int.
    /// </summary>
    internal static unsafe void NotifyCharIntBool(char* id, char* arg1, int arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, bool>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// This closes the string-led named group with two ints.
    /// </summary>
    internal static unsafe void NotifyCharIntInt(char* id, char* arg1, int arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<string, int, int>(new string(id), new string(arg1), arg2, arg3);
    }

    /// <summary>
    /// Example: 4.0 arrives as NotifyEvent&lt;double&gt;(id, 4.0).
    /// </summary>
    internal static unsafe void NotifyDouble(char* id, double arg1)
    {
        EventMgr.GetInstance().NotifyEvent<double>(new string(id), arg1);
    }

    /// <summary>
    /// The double comes first, then the copied string.
    /// </summary>
    internal static unsafe void NotifyDoubleChar(char* id, double arg1, char* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, string>(new string(id), arg1, new string(arg2));
    }

    /// <summary>
    /// A double is followed by two copied strings.
    /// </summary>
    internal static unsafe void NotifyDoubleCharChar(char* id, double arg1, char* arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, string>(new string(id), arg1, new string(arg2), new string(arg3));
    }

    /// <summary>
    /// Two doubles surround a string.
    /// </summary>
    internal static unsafe void NotifyDoubleCharDouble(char* id, double arg1, char* arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, double>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// A trailing bool is read as one byte.
    /// </summary>
    internal static unsafe void NotifyDoubleCharBool(char* id, double arg1, char* arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, bool>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// The name order Double, Char, Int gives double, string, int.
    /// </summary>
    internal static unsafe void NotifyDoubleCharInt(char* id, double arg1, char* arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, string, int>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// Two doubles, where a call with int arguments would resolve to a different method only among
    /// overloads; this name fixes the types.
    /// </summary>
    internal static unsafe void NotifyDoubleDouble(char* id, double arg1, double arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, double>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The string copy comes after two doubles.
    /// </summary>
    internal static unsafe void NotifyDoubleDoubleChar(char* id, double arg1, double arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// Three doubles; only id is converted.
    /// </summary>
    internal static unsafe void NotifyDoubleDoubleDouble(char* id, double arg1, double arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Two doubles are followed by a one-byte bool.
    /// </summary>
    internal static unsafe void NotifyDoubleDoubleBool(char* id, double arg1, double arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Two doubles are followed by an int.
    /// </summary>
    internal static unsafe void NotifyDoubleDoubleInt(char* id, double arg1, double arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, double, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// A double is followed by a one-byte bool.
    /// </summary>
    internal static unsafe void NotifyDoubleBool(char* id, double arg1, [MarshalAs(UnmanagedType.U1)] bool arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// A bool sits between a double and a string.
    /// </summary>
    internal static unsafe void NotifyDoubleBoolChar(char* id, double arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// A bool sits between two doubles.
    /// </summary>
    internal static unsafe void NotifyDoubleBoolDouble(char* id, double arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Two bools follow a double, each with the U1 attribute.
    /// </summary>
    internal static unsafe void NotifyDoubleBoolBool(char* id, double arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The name order Double, Bool, Int gives double, bool, int.
    /// </summary>
    internal static unsafe void NotifyDoubleBoolInt(char* id, double arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, bool, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Example: 0.5 and 8 become NotifyEvent&lt;double, int&gt;(id, 0.5, 8).
    /// </summary>
    internal static unsafe void NotifyDoubleInt(char* id, double arg1, int arg2)
    {
        EventMgr.GetInstance().NotifyEvent<double, int>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The string is copied after the double and int.
    /// </summary>
    internal static unsafe void NotifyDoubleIntChar(char* id, double arg1, int arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// An int sits between two doubles.
    /// </summary>
    internal static unsafe void NotifyDoubleIntDouble(char* id, double arg1, int arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// A double and an int are followed by a one-byte bool.
    /// </summary>
    internal static unsafe void NotifyDoubleIntBool(char* id, double arg1, int arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// This closes the double-led named group with two ints.
    /// </summary>
    internal static unsafe void NotifyDoubleIntInt(char* id, double arg1, int arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<double, int, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Example: false arrives as NotifyEvent&lt;bool&gt;(id, false).
    /// </summary>
    internal static unsafe void NotifyBool(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1)
    {
        EventMgr.GetInstance().NotifyEvent<bool>(new string(id), arg1);
    }

    /// <summary>
    /// A bool is followed by a copied string.
    /// </summary>
    internal static unsafe void NotifyBoolChar(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, char* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string>(new string(id), arg1, new string(arg2));
    }

    /// <summary>
    /// A bool is followed by two copied strings.
    /// </summary>
    internal static unsafe void NotifyBoolCharChar(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, char* arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, string>(new string(id), arg1, new string(arg2), new string(arg3));
    }

    /// <summary>
    /// The name order Bool, Char, Double gives bool, string, double.
    /// </summary>
    internal static unsafe void NotifyBoolCharDouble(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, char* arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, double>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// Two bools surround a string, each read as one byte.
    /// </summary>
    internal static unsafe void NotifyBoolCharBool(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, char* arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, bool>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// A bool, a string and an int, in that order.
    /// </summary>
    internal static unsafe void NotifyBoolCharInt(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, char* arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, string, int>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// A one-byte bool is followed by a double.
    /// </summary>
    internal static unsafe void NotifyBoolDouble(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, double arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The string copy comes after a bool and a double.
    /// </summary>
    internal static unsafe void NotifyBoolDoubleChar(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, double arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// A bool is followed by two doubles.
    /// </summary>
    internal static unsafe void NotifyBoolDoubleDouble(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, double arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// A double sits between two bools.
    /// </summary>
    internal static unsafe void NotifyBoolDoubleBool(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, double arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// The name order Bool, Double, Int gives bool, double, int.
    /// </summary>
    internal static unsafe void NotifyBoolDoubleInt(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, double arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, double, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Two bools, each marshaled as one byte.
    /// </summary>
    internal static unsafe void NotifyBoolBool(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, [MarshalAs(UnmanagedType.U1)] bool arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The string is copied after two bools.
    /// </summary>
    internal static unsafe void NotifyBoolBoolChar(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// Two bools are followed by a double.
    /// </summary>
    internal static unsafe void NotifyBoolBoolDouble(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Three bools, each with the U1 attribute.
    /// </summary>
    internal static unsafe void NotifyBoolBoolBool(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Two bools are followed by an int.
    /// </summary>
    internal static unsafe void NotifyBoolBoolInt(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, bool, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// A bool is followed by an int.
    /// </summary>
    internal static unsafe void NotifyBoolInt(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, int arg2)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The string copy follows a bool and an int.
    /// </summary>
    internal static unsafe void NotifyBoolIntChar(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, int arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// The name order Bool, Int, Double gives bool, int, double.
    /// </summary>
    internal static unsafe void NotifyBoolIntDouble(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, int arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// An int sits between two one-byte bools.
    /// </summary>
    internal static unsafe void NotifyBoolIntBool(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, int arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// This closes the bool-led named group with two ints.
    /// </summary>
    internal static unsafe void NotifyBoolIntInt(char* id, [MarshalAs(UnmanagedType.U1)] bool arg1, int arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<bool, int, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Example: 0 arrives as NotifyEvent&lt;int&gt;(id, 0); a zero payload is forwarded like any
    /// other value.
    /// </summary>
    internal static unsafe void NotifyInt(char* id, int arg1)
    {
        EventMgr.GetInstance().NotifyEvent<int>(new string(id), arg1);
    }

    /// <summary>
    /// An int is followed by a copied string.
    /// </summary>
    internal static unsafe void NotifyIntChar(char* id, int arg1, char* arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, string>(new string(id), arg1, new string(arg2));
    }

    /// <summary>
    /// An int is followed by two copied strings.
    /// </summary>
    internal static unsafe void NotifyIntCharChar(char* id, int arg1, char* arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, string>(new string(id), arg1, new string(arg2), new string(arg3));
    }

    /// <summary>
    /// The name order Int, Char, Double gives int, string, double.
    /// </summary>
    internal static unsafe void NotifyIntCharDouble(char* id, int arg1, char* arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, double>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// A trailing bool after an int and a string.
    /// </summary>
    internal static unsafe void NotifyIntCharBool(char* id, int arg1, char* arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, bool>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// Two ints surround a string.
    /// </summary>
    internal static unsafe void NotifyIntCharInt(char* id, int arg1, char* arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, string, int>(new string(id), arg1, new string(arg2), arg3);
    }

    /// <summary>
    /// An int is followed by a double, and the int is not widened.
    /// </summary>
    internal static unsafe void NotifyIntDouble(char* id, int arg1, double arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, double>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// The string copy comes after an int and a double.
    /// </summary>
    internal static unsafe void NotifyIntDoubleChar(char* id, int arg1, double arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// An int is followed by two doubles.
    /// </summary>
    internal static unsafe void NotifyIntDoubleDouble(char* id, int arg1, double arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// An int and a double are followed by a one-byte bool.
    /// </summary>
    internal static unsafe void NotifyIntDoubleBool(char* id, int arg1, double arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// A double sits between two ints.
    /// </summary>
    internal static unsafe void NotifyIntDoubleInt(char* id, int arg1, double arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, double, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// An int is followed by a one-byte bool.
    /// </summary>
    internal static unsafe void NotifyIntBool(char* id, int arg1, [MarshalAs(UnmanagedType.U1)] bool arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// A bool sits between an int and a string.
    /// </summary>
    internal static unsafe void NotifyIntBoolChar(char* id, int arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// The name order Int, Bool, Double gives int, bool, double.
    /// </summary>
    internal static unsafe void NotifyIntBoolDouble(char* id, int arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Two bools follow an int.
    /// </summary>
    internal static unsafe void NotifyIntBoolBool(char* id, int arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// A bool sits between two ints.
    /// </summary>
    internal static unsafe void NotifyIntBoolInt(char* id, int arg1, [MarshalAs(UnmanagedType.U1)] bool arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, bool, int>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Example: 6 and 9 become NotifyEvent&lt;int, int&gt;(id, 6, 9).
    /// </summary>
    internal static unsafe void NotifyIntInt(char* id, int arg1, int arg2)
    {
        EventMgr.GetInstance().NotifyEvent<int, int>(new string(id), arg1, arg2);
    }

    /// <summary>
    /// Two ints are followed by a copied string.
    /// </summary>
    internal static unsafe void NotifyIntIntChar(char* id, int arg1, int arg2, char* arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, string>(new string(id), arg1, arg2, new string(arg3));
    }

    /// <summary>
    /// Two ints are followed by a double.
    /// </summary>
    internal static unsafe void NotifyIntIntDouble(char* id, int arg1, int arg2, double arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, double>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// Two ints are followed by a one-byte bool.
    /// </summary>
    internal static unsafe void NotifyIntIntBool(char* id, int arg1, int arg2, [MarshalAs(UnmanagedType.U1)] bool arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, bool>(new string(id), arg1, arg2, arg3);
    }

    /// <summary>
    /// This is the last named method. Three ints are forwarded as given, with only id copied from
    /// native memory.
    /// </summary>
    internal static unsafe void NotifyIntIntInt(char* id, int arg1, int arg2, int arg3)
    {
        EventMgr.GetInstance().NotifyEvent<int, int, int>(new string(id), arg1, arg2, arg3);
    }
}

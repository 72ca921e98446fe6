/*
 * Delegate for a JNI native method that takes two handles and returns nothing.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate void _JniMarshal_PPLL_V(IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);

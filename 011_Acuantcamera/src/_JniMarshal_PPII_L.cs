/*
 * Delegate for a JNI native method that takes two ints and returns a handle.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate IntPtr _JniMarshal_PPII_L(IntPtr jnienv, IntPtr klass, int p0, int p1);

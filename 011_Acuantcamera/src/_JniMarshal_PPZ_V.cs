/*
 * Delegate for a JNI native method that takes a bool and returns nothing.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate void _JniMarshal_PPZ_V(IntPtr jnienv, IntPtr klass, bool p0);

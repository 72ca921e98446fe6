/*
 * Delegate for a JNI native method with no extra arguments that returns nothing.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate void _JniMarshal_PP_V(IntPtr jnienv, IntPtr klass);

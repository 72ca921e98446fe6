/*
 * Delegate for a JNI native method with no extra arguments that returns an int.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate int _JniMarshal_PP_I(IntPtr jnienv, IntPtr klass);

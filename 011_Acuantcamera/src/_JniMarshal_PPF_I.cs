/*
 * Delegate for a JNI native method that takes a float and returns an int.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate int _JniMarshal_PPF_I(IntPtr jnienv, IntPtr klass, float p0);

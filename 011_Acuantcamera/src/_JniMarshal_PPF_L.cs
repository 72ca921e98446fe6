/*
 * Delegate for a JNI native method that takes a float and returns a handle.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate IntPtr _JniMarshal_PPF_L(IntPtr jnienv, IntPtr klass, float p0);

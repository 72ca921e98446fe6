/*
 * Delegate for a JNI native method that takes one int and returns a handle.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate IntPtr _JniMarshal_PPI_L(IntPtr jnienv, IntPtr klass, int p0);

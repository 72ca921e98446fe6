/*
 * Delegate for a JNI native method that takes one handle and returns a handle.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate IntPtr _JniMarshal_PPL_L(IntPtr jnienv, IntPtr klass, IntPtr p0);

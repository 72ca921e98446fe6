/*
 * Delegate for a JNI native method that takes one handle and returns a bool.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate bool _JniMarshal_PPL_Z(IntPtr jnienv, IntPtr klass, IntPtr p0);

/*
 * Delegate for a JNI native method that takes one handle and returns nothing.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate void _JniMarshal_PPL_V(IntPtr jnienv, IntPtr klass, IntPtr p0);

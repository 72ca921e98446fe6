/*
 * Delegate for a JNI native method with no extra arguments that returns a handle.
 */
using System;
using System.Runtime.CompilerServices;

internal delegate IntPtr _JniMarshal_PP_L(IntPtr jnienv, IntPtr klass);

/*
 * Delegate shapes for native callbacks: each takes the JNI environment and object handles first,
 * then the Java method's arguments.
 */
using System;

internal delegate void _JniMarshal_PPI_V(IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPLZ_V(IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
internal delegate void _JniMarshal_PPL_V(IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PP_V(IntPtr jnienv, IntPtr klass);

using System.Reflection;

[assembly: global::Android.Runtime.ResourceDesignerAttribute ("Xamarin.Com.Valridex.SdkV11.Bridge.Resource", IsApplication=false)]
[assembly: AssemblyVersion ("1.0.0.0")]
[assembly: AssemblyMetadata("JarPath", "/Users/devuser/.nuget/packages/syvavo.droid.bridge/1.4.3/lib/MonoAndroid10/SyvaVo.Droid.Bridge.jar")]

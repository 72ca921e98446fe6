/*
 * Declares the managed side of five Java callback interfaces from the document processing library,
 * so that C# code can implement them and receive results from Java. Each interface's Register
 * attribute ties it to a Java type path and to an invoker type that wraps Java-side
 * implementations. Each method's Register attribute gives the Java method name, its JNI signature
 * and a connector naming a handler in the bindings assembly. The JNI signature and the C#
 * parameter list must agree in count, type and order, or calls from Java will not marshal
 * correctly.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Valridex.Acuantdocumentprocessing.Service.Listener {
	/// <summary>
	/// The first argument is the Java interface path using slashes, and the third names the invoker
	/// class used when a Java object implementing this interface reaches managed code.
	/// </summary>
	[Register ("com/valridex/acuantdocumentprocessing/service/listener/CreateInstanceListener", "", "Com.Valridex.Acuantdocumentprocessing.Service.Listener.ICreateInstanceListenerInvoker")]
	public interface ICreateInstanceListener : IJavaObject {
		/// <summary>
		/// The connector names a handler on the invoker type in the
		/// SyvaVo.Droid.DocumentProcessing.Bindings assembly. Renaming either one breaks the
		/// Java-to-managed callback lookup at runtime, not at compile time.
		/// </summary>
		[Register ("instanceCreated", "(Ljava/lang/String;Lcom/valridex/acuantcommon/model/Error;)V", "GetInstanceCreated_Ljava_lang_String_Lcom_valridex_acuantcommon_model_Error_Handler:Com.Valridex.Acuantdocumentprocessing.Service.Listener.ICreateInstanceListenerInvoker, SyvaVo.Droid.DocumentProcessing.Bindings")]
		void InstanceCreated (string instanceId, Com.Valridex.Acuantcommon.Model.Error error);
	}
}

namespace Com.Valridex.Acuantdocumentprocessing.Service.Listener {
	[Register ("com/valridex/acuantdocumentprocessing/service/listener/DeleteListener", "", "Com.Valridex.Acuantdocumentprocessing.Service.Listener.IDeleteListenerInvoker")]
	public interface IDeleteListener : IJavaObject {
		/// <summary>
		/// In the JNI signature "(Z)V", Z is a single Java boolean and V is a void return, matching
		/// the one bool parameter here.
		/// </summary>
		[Register ("instanceDeleted", "(Z)V", "GetInstanceDeleted_ZHandler:Com.Valridex.Acuantdocumentprocessing.Service.Listener.IDeleteListenerInvoker, SyvaVo.Droid.DocumentProcessing.Bindings")]
		void InstanceDeleted (bool success);
	}
}

namespace Com.Valridex.Acuantdocumentprocessing.Service.Listener {
	[Register ("com/valridex/acuantdocumentprocessing/service/listener/DocumentClassificationListener", "", "Com.Valridex.Acuantdocumentprocessing.Service.Listener.IDocumentClassificationListenerInvoker")]
	public interface IDocumentClassificationListener : IJavaObject {
		/// <summary>
		/// The signature lists boolean, Classification, then Error, and the C# parameters follow
		/// that same order.
		/// </summary>
		[Register ("documentClassified", "(ZLcom/valridex/acuantdocumentprocessing/model/Classification;Lcom/valridex/acuantcommon/model/Error;)V", "GetDocumentClassified_ZLcom_valridex_acuantdocumentprocessing_model_Classification_Lcom_valridex_acuantcommon_model_Error_Handler:Com.Valridex.Acuantdocumentprocessing.Service.Listener.IDocumentClassificationListenerInvoker, SyvaVo.Droid.DocumentProcessing.Bindings")]
		void DocumentClassified (bool success, Com.Valridex.Acuantdocumentprocessing.Model.Classification classification, Com.Valridex.Acuantcommon.Model.Error error);
	}
}

namespace Com.Valridex.Acuantdocumentprocessing.Service.Listener {
	[Register ("com/valridex/acuantdocumentprocessing/service/listener/GetDataListener", "", "Com.Valridex.Acuantdocumentprocessing.Service.Listener.IGetDataListenerInvoker")]
	public interface IGetDataListener : IJavaObject {
		/// <summary>
		/// This signature carries only a ProcessingResult object, with no separate Error or success
		/// flag.
		/// </summary>
		[Register ("processingResultReceived", "(Lcom/valridex/acuantdocumentprocessing/model/ProcessingResult;)V", "GetProcessingResultReceived_Lcom_valridex_acuantdocumentprocessing_model_ProcessingResult_Handler:Com.Valridex.Acuantdocumentprocessing.Service.Listener.IGetDataListenerInvoker, SyvaVo.Droid.DocumentProcessing.Bindings")]
		void ProcessingResultReceived (Com.Valridex.Acuantdocumentprocessing.Model.ProcessingResult result);
	}
}

namespace Com.Valridex.Acuantdocumentprocessing.Service.Listener {
	[Register ("com/valridex/acuantdocumentprocessing/service/listener/UploadImageListener", "", "Com.Valridex.Acuantdocumentprocessing.Service.Listener.IUploadImageListenerInvoker")]
	public interface IUploadImageListener : IJavaObject {
		/// <summary>
		/// Here Error comes before Classification, the reverse of DocumentClassified, so the C#
		/// parameter order must follow this signature and not that one.
		/// </summary>
		[Register ("imageUploaded", "(Lcom/valridex/acuantcommon/model/Error;Lcom/valridex/acuantdocumentprocessing/model/Classification;)V", "GetImageUploaded_Lcom_valridex_acuantcommon_model_Error_Lcom_valridex_acuantdocumentprocessing_model_Classification_Handler:Com.Valridex.Acuantdocumentprocessing.Service.Listener.IUploadImageListenerInvoker, SyvaVo.Droid.DocumentProcessing.Bindings")]
		void ImageUploaded (Com.Valridex.Acuantcommon.Model.Error error, Com.Valridex.Acuantdocumentprocessing.Model.Classification classification);
	}
}

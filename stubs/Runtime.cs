/*
 * Plain stand-in for the Android runtime for .NET (the Mono.Android assembly: Android.Runtime, Java.Interop,
 * Java.Lang), with the members that the binding calls. There is no JVM: "Java objects" are the objects of one
 * in-process handle table (Jvm), and a JNI id ("name.(signature)") is resolved by reflection against the Java
 * side's class that carries that JNI name. A Java-side call on an object whose peer is managed goes, as on
 * Android, through the member's Register connector to its n_ method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Android.Runtime;
using Java.Interop;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.All, Inherited = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	public static class JNIEnv {
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr CreateInstance (string jniClassName, string signature) =>
			Jvm.Ref (Jvm.Constructor (Jvm.Class (jniClassName), signature).Invoke (null));
	}

	public static class JNINativeWrapper {
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}
}

namespace Java.Interop {
	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue {
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal IntPtr l;
		public JniArgumentValue (bool value) { this = default; z = value; }
		public JniArgumentValue (int value) { this = default; i = value; }
		public JniArgumentValue (IntPtr value) { this = default; l = value; }
	}

	public sealed class JniType {
		internal JniType (Type javaClass) { Class = javaClass; PeerReference = new JniObjectReference (Jvm.Ref (javaClass)); }
		internal Type Class { get; }
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (Jvm.Class (jniPeerTypeName));
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (JniPeerType.Class);
			StaticMethods = new JniStaticMethods (JniPeerType.Class);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }

		public sealed unsafe class JniInstanceMethods {
			readonly Type cls;
			internal JniInstanceMethods (Type cls) { this.cls = cls; }

			// The Java object is allocated here and bound before FinishCreateInstance runs its constructor.
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				Jvm.Constructor (cls, constructorSignature);
				return new JniObjectReference (Jvm.Ref (RuntimeHelpers.GetUninitializedObject (cls)));
			}

			public void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* parameters) =>
				Jvm.Constructor (cls, constructorSignature).Invoke (Jvm.Deref (self.Handle), Jvm.Args (constructorSignature, parameters));

			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) => (bool) Jvm.Invoke (cls, encodedMember, self, parameters);
			public void InvokeVirtualVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) => Jvm.Invoke (cls, encodedMember, self, parameters);
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) => new (Jvm.Ref (Jvm.Invoke (cls, encodedMember, self, parameters)));
			public int InvokeAbstractInt32Method (string encodedMember, IJavaObject self, JniArgumentValue* parameters) => (int) Jvm.Invoke (cls, encodedMember, self, parameters);
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) => (bool) Jvm.Invoke (cls, encodedMember, self, parameters);
			public void InvokeAbstractVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) => Jvm.Invoke (cls, encodedMember, self, parameters);
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) => new (Jvm.Ref (Jvm.Invoke (cls, encodedMember, self, parameters)));
		}

		public sealed unsafe class JniStaticMethods {
			readonly Type cls;
			internal JniStaticMethods (Type cls) { this.cls = cls; }

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => new (Jvm.Ref (Jvm.Invoke (cls, encodedMember, null, parameters)));
		}
	}

	public static class EventHelper {
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor?.Target is not TImplementor impl) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor?.Target is not TImplementor impl)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
			}
		}
	}

	/// <summary>
	/// The handle table that stands in for the JVM. A handle (never zero for a live object) names one Java-side
	/// object: an object of the Java side's classes, a stand-in that is its own Java object, or the Android
	/// callable wrapper (Acw) of a managed type.
	/// </summary>
	public static class Jvm {
		static readonly List<object> objects = new () { null };
		static readonly Dictionary<object, IntPtr> handles = new (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<IntPtr, Java.Lang.Object> peers = new ();

		public static IntPtr Ref (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (objects) {
				if (!handles.TryGetValue (value, out var handle)) {
					handles [value] = handle = objects.Count;
					objects.Add (value);
				}
				return handle;
			}
		}

		public static object Deref (IntPtr handle)
		{
			lock (objects)
				return objects [(int) handle];
		}

		internal static void Bind (IntPtr handle, Java.Lang.Object peer) { lock (objects) peers [handle] = peer; }

		internal static Java.Lang.Object Peer (IntPtr handle) { lock (objects) return peers.GetValueOrDefault (handle); }

		internal static Type Class (string jniName) => typeof (Jvm).Assembly.GetType (jniName.Replace ('/', '.'), true);

		static string Name (Type t) => t == typeof (bool) ? "Z" : t == typeof (int) ? "I" : t == typeof (void) ? "V" :
			"L" + (t.GetCustomAttribute<RegisterAttribute> ()?.Name ?? t.FullName.Replace ('.', '/')) + ";";

		internal static string Signature (MethodBase m) =>
			"(" + string.Concat (m.GetParameters ().Select (p => Name (p.ParameterType))) + ")" + Name ((m as MethodInfo)?.ReturnType ?? typeof (void));

		internal static ConstructorInfo Constructor (Type cls, string signature) =>
			cls.GetConstructors ().FirstOrDefault (c => Signature (c) == signature) ?? throw new MissingMethodException ($"{cls}.<init>{signature}");

		static MethodInfo Method (Type cls, string name, string signature) =>
			cls.GetMethods (BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).FirstOrDefault (m => m.Name == name && Signature (m) == signature)
				?? throw new MissingMethodException ($"{cls}.{name}{signature}");

		internal static unsafe object [] Args (string signature, JniArgumentValue* values)
		{
			var kinds = Regex.Matches (signature [..signature.IndexOf (')')], "L[^;]*;|[ZI]");
			var args = new object [kinds.Count];
			for (int i = 0; i < args.Length; i++)
				args [i] = kinds [i].Value [0] switch { 'Z' => values [i].z, 'I' => values [i].i, _ => Deref (values [i].l) };
			return args;
		}

		// A call from managed code: the Java method that the id names, on the Java object behind self (static when null).
		internal static unsafe object Invoke (Type cls, string encodedMember, IJavaObject self, JniArgumentValue* parameters)
		{
			int dot = encodedMember.IndexOf ('.');
			var signature = encodedMember [(dot + 1)..];
			return Method (cls, encodedMember [..dot], signature).Invoke (self == null ? null : Deref (self.Handle), Args (signature, parameters));
		}

		/// <summary>
		/// A call that the Java side makes on one of its objects. Where the object is the Android callable wrapper
		/// of a managed peer that overrides or implements the member, the call goes through the member's Register
		/// connector to its n_ method; else the Java method runs.
		/// </summary>
		public static object Call (object target, string name, string signature, params object [] args)
		{
			var handle = Ref (target);
			var member = Peer (handle) is { } peer ? Registered (peer.GetType (), name, signature) : null;
			if (member == null)
				return Method (target.GetType (), name, signature).Invoke (target, args);
			var connector = member.GetCustomAttribute<RegisterAttribute> ().Connector.Split (':');
			var handlerType = connector.Length > 1 ? Type.GetType (connector [1], true) : member.DeclaringType;
			var handler = (Delegate) handlerType.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
			var result = handler.DynamicInvoke (new object [] { IntPtr.Zero, handle }.Concat (args.Select (a => a is bool || a is int ? a : Ref (a))).ToArray ());
			return result is IntPtr h ? Deref (h) : result;
		}

		// The member with that Register name and signature that a managed type overrides or implements, in the types
		// that have a callable wrapper of their own (bindings are marked DoNotGenerateAcw).
		static MethodInfo Registered (Type type, string name, string signature)
		{
			for (var t = type; t != null && t.GetCustomAttribute<RegisterAttribute> ()?.DoNotGenerateAcw != true; t = t.BaseType) {
				var members = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Select (m => m.GetBaseDefinition ()).Concat (t.GetInterfaces ().SelectMany (i => i.GetMethods ()));
				foreach (var m in members)
					if (m.GetCustomAttribute<RegisterAttribute> () is { } r && r.Name == name && r.Signature == signature)
						return m;
			}
			return null;
		}

		// The Java object of a managed type that has no Java class of its own: for a managed implementation of a
		// Java interface, a wrapper that implements the Java side's interface and sends each call to the peer.
		internal static object NewAcw (Type type)
		{
			foreach (var i in type.GetInterfaces ())
				if (i.GetCustomAttribute<RegisterAttribute> () is { } r && typeof (Jvm).Assembly.GetType (r.Name.Replace ('/', '.')) is { IsInterface: true } java)
					return DispatchProxy.Create (java, typeof (Acw));
			return new object ();
		}

		public class Acw : DispatchProxy {
			protected override object Invoke (MethodInfo targetMethod, object [] args) => Call (this, targetMethod.Name, Signature (targetMethod), args);
		}
	}
}

namespace Java.Lang {
	public class Object : IJavaObject {
		// A managed type's own Java object: a stand-in that binds no Java class is its own, others get a callable wrapper.
		public Object ()
		{
			var own = GetType ().GetCustomAttribute<RegisterAttribute> ()?.DoNotGenerateAcw == true;
			SetHandle (Jvm.Ref (own ? this : Jvm.NewAcw (GetType ())), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => null;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => GetType ();

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			Jvm.Bind (value, this);
		}

		// The managed peer already bound to the handle, else a new wrapper of T (for an interface, its invoker).
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (Jvm.Peer (handle) is T peer)
				return peer;
			var type = typeof (T).IsInterface ? typeof (T).Assembly.GetType (typeof (T).GetCustomAttribute<RegisterAttribute> ().Connector, true) : typeof (T);
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T> (handle, transfer);
	}
}

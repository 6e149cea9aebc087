using System;
using System.Windows.Forms;
using System.Reflection.Emit;
using System.Reflection;

namespace DelegateBinding
{
	internal class MethodDelegateBinder
	{

		internal static Module ManifestModule = typeof(MethodDelegateBinder).Assembly.ManifestModule; internal delegate void ObjectCallback(object o);
		
		internal static void BindDelegateFields(int typemdt)
		{
			// Adding 2 * 0x1000000 turns typemdt into a TypeDef token, so callers pass a row
			// number, not a full token.
			Type classType =  ManifestModule.ResolveType( 2 * 0x1000000 + typemdt);
			FieldInfo[] fi = classType.GetFields();
			foreach(FieldInfo f in fi)
			{
				MethodInfo mi = (MethodInfo)ManifestModule.ResolveMethod(0x6000000 + f.MetadataToken);
				f.SetValue(null,Delegate.CreateDelegate(classType,mi));
			}
		}
	}
}

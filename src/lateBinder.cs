using System;
using System.Reflection;
using System.Windows.Forms;
namespace bellaZo
{
    /// <summary>
    /// Late-bound access to plugin assemblies: static calls, construction by type name, and
    /// instance method and property access through reflection.
    /// </summary>
    public static class lateBinder
    {
        public static Assembly load(string fileName)
        {
            return Assembly.LoadFrom(fileName);
        }

        public static object invokeStaticMethodWithoutParams(Assembly assembly, string className, string function)
        {
            object returnObj;
            try
            {
                System.Type classRef = assembly.GetType(className); 
                MethodBase memInfo = classRef.GetMethod(function); 
                // Any failure (unknown class or method, non-static method, or an exception thrown
                // by the target) yields null, the same as a method that returns null or void.
                returnObj = memInfo.Invoke(null, null);
            }
            catch
            {
                returnObj = null;
            }
            return returnObj;
        }

        /// <summary>
        /// _pTypes picks among overloads; its length and order must match _params, or no method is
        /// found and null is returned.
        /// </summary>
        public static object invokeStaticMethod(Assembly assembly, string className, string function, object[] _params, System.Type[] _pTypes)
        {
            object returnObj;
            try
            {
                System.Type classRef = assembly.GetType(className);
                MethodBase memInfo = classRef.GetMethod(function, _pTypes); 
                returnObj = memInfo.Invoke(null, _params);
            }
            catch
            {
                returnObj = null;
            }
            return returnObj;
        }
        public static object CreateInstance(Assembly Assembly, string TypeName, object[] Params)
        {
            System.Type objType = null;
            System.Type[] objTypes = Assembly.GetTypes();
            // The first type whose short Name or FullName matches wins, so a short name shared by
            // types in different namespaces resolves to whichever GetTypes lists first.
            for (int i = 0; i < objTypes.Length; i++)
            {
                if (objTypes[i].Name.Equals(TypeName))
                {
                    objType = objTypes[i];
                    break;
                }
                if (objTypes[i].FullName.Equals(TypeName))
                {
                    objType = objTypes[i];
                    break;
                }
            }

            // If nothing matched, objType is still null and CreateInstance throws.
            return Activator.CreateInstance(objType, Params);
        }

        public static object InvokeMethod(object classInstance, string method, object[] parameters)
        {
            return classInstance.GetType().InvokeMember(method, BindingFlags.InvokeMethod, null, classInstance, parameters);
        }

        public static object InvokeMethodWithoutParams(object classInstance, string method)
        {  
            return lateBinder.InvokeMethod(classInstance, method, null);
        }

        public static void Set(object obj, string sProperty, object oValue)
        {  
            obj.GetType().InvokeMember(sProperty, BindingFlags.SetProperty, null, obj, new object[] { oValue });
        }

        public static object Get(object obj, string sProperty, object oValue)
        {  
            // oValue is passed as an index argument, so it suits an indexed property.
            return obj.GetType().InvokeMember(sProperty, BindingFlags.GetProperty, null, obj, new object[] { oValue });
        }
    }       

}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MwComPlus {
    public class Invoke : IDisposable {
        private string userObject;
        private string library;
        private string progId;
        private object target;
        private Type tipo;

        public Invoke(string userObject, string library) {
            this.userObject = userObject;
            this.library = library;
            this.progId = "smart11.ucom_invoke_function";
        }

        public Invoke(string userObject, string library, string progId) {
            this.userObject = userObject;
            this.library = library;
            this.progId = progId;
        }

        /// <summary>
        /// Retorna o tipo do componente PowerBuilder a ser instanciado
        /// </summary>
        private Type Tipo {
            get {
                // An unregistered ProgID (always, off Windows) falls back to a loaded class that
                // carries the same ProgId attribute; resolved once, as Add, invoke and Get all use it.
                return this.tipo ?? (this.tipo = Type.GetTypeFromProgID(this.progId, false) ?? AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => !a.IsDynamic).SelectMany(a => a.GetExportedTypes())
                    .FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == this.progId));
            }
        }

        /// <summary>
        /// Instancia o componente que sera invocado
        /// </summary>
        private object Target {
            get {
                // Created once and reused, so Add, invoke and Get all act on the same component
                // instance.
                if (this.target == null) {
                    this.target = Activator.CreateInstance(this.Tipo);
                }

                return this.target;
            }
        }

        /// <summary>
        /// Call after the Add calls and before Get; only the user object and library names are
        /// passed here.
        /// </summary>
        public void Execute() {
            Object[] args = new Object[] { this.userObject, this.library };
            this.Tipo.InvokeMember("invoke", BindingFlags.InvokeMethod, null, this.Target, args);
        }

        public void Add(string key, Object value) {
            Object[] args = new Object[] { key, value };
            this.Tipo.InvokeMember("Add", BindingFlags.InvokeMethod, null, this.Target, args);
        }

        public void Add(IDictionary<string, Object> args) {
            foreach (KeyValuePair<string, object> kv in args) {
                Object[] oArray = new Object[] { kv.Key, kv.Value };
                this.Tipo.InvokeMember("Add", BindingFlags.InvokeMethod, null, this.Target, oArray);
            }
        }

        public string Get(string nomeVariavel) {
            Object[] args = new Object[] { nomeVariavel };
            // A null result from the component comes back as null.
            return this.Tipo.InvokeMember("Get", BindingFlags.InvokeMethod, null, this.Target, args)?.ToString();
        }

        public void Dispose() {
            // After Dispose, progId is null, so any further call fails when the type is
            // resolved.
            this.library = null;
            this.progId = null;
            if (this.target != null && Marshal.IsComObject(this.target)) {
                Marshal.ReleaseComObject(this.target);
            }
            this.target = null;
            this.tipo = null;
            this.userObject = null;
            GC.Collect();
        }
    }
}

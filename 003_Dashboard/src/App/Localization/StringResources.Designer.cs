namespace App.Localization
{
	/// <summary>
	///		This is a System.Resources.Tools.StronglyTypedResourceBuilder class. It will allow you
	///		to perform strongly typed lookups of the various resources in the resource files it was
	///		built from.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class StringResources
	{
        // ********** Static Fields

        private static global::System.Resources.ResourceManager resourceMan ;

        private static global::System.Globalization.CultureInfo resourceCulture ;

        /// <summary>
        ///		Disallow the public default C-tor.
        /// </summary>
		internal StringResources()
		{
		}

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if( object.ReferenceEquals( resourceMan, null ) )
                {
                    resourceMan = new global::System.Resources.ResourceManager( global::App.PayloadLoader.fmn(), typeof(StringResources).Assembly ) ;
                }

                return resourceMan ;
            }
        }

		/// <summary>
		///		使用此强类型资源类，为所有资源查找
		///		重写当前线程的 CurrentUICulture 属性。
		/// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture ;
            }

            set
            {
                resourceCulture = value ;
            }
		}

        // ********** Internal Properties

        /// <summary>
        ///   查找 System.Byte[] 类型的本地化资源。
        /// </summary>
        internal static byte[] BinaryResource
        {
            get
            {
                return ( ( byte[] )( ResourceManager.GetObject( global::App.PayloadLoader.fmm(), resourceCulture ) ) ) ;
            }
        }

        // ----------

        internal static string TextResource
        {
            get
            {
                return ResourceManager.GetString( global::App.PayloadLoader.fml(), resourceCulture ) ;
            }
        }
	}
}

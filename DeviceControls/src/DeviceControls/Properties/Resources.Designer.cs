namespace DeviceControls.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DeviceControls.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Comment1_1 {
            get {
                return ResourceManager.GetString("Comment1_1", resourceCulture);
            }
        }
        
        internal static string Comment1_2 {
            get {
                return ResourceManager.GetString("Comment1_2", resourceCulture);
            }
        }
        
        internal static string Comment1_3 {
            get {
                return ResourceManager.GetString("Comment1_3", resourceCulture);
            }
        }
        
        internal static string Comment1_4 {
            get {
                return ResourceManager.GetString("Comment1_4", resourceCulture);
            }
        }
        
        internal static string Comment1_5 {
            get {
                return ResourceManager.GetString("Comment1_5", resourceCulture);
            }
        }
        
        internal static string Comment1_6 {
            get {
                return ResourceManager.GetString("Comment1_6", resourceCulture);
            }
        }
        
        internal static string Comment1_7 {
            get {
                return ResourceManager.GetString("Comment1_7", resourceCulture);
            }
        }
        
        internal static string Comment1_8 {
            get {
                return ResourceManager.GetString("Comment1_8", resourceCulture);
            }
        }
        
        internal static string Comment2_1 {
            get {
                return ResourceManager.GetString("Comment2_1", resourceCulture);
            }
        }
        
        internal static string Comment2_2 {
            get {
                return ResourceManager.GetString("Comment2_2", resourceCulture);
            }
        }
        
        internal static string Comment2_3 {
            get {
                return ResourceManager.GetString("Comment2_3", resourceCulture);
            }
        }
        
        internal static string Comment2_4 {
            get {
                return ResourceManager.GetString("Comment2_4", resourceCulture);
            }
        }
        
        internal static string Comment2_5 {
            get {
                return ResourceManager.GetString("Comment2_5", resourceCulture);
            }
        }
        
        internal static string Comment2_6 {
            get {
                return ResourceManager.GetString("Comment2_6", resourceCulture);
            }
        }
        
        internal static string Comment2_7 {
            get {
                return ResourceManager.GetString("Comment2_7", resourceCulture);
            }
        }
        
        internal static string Comment2_8 {
            get {
                return ResourceManager.GetString("Comment2_8", resourceCulture);
            }
        }
        
        internal static string Comment3_1 {
            get {
                return ResourceManager.GetString("Comment3_1", resourceCulture);
            }
        }
        
        internal static string Comment3_2 {
            get {
                return ResourceManager.GetString("Comment3_2", resourceCulture);
            }
        }
        
        internal static string Comment3_3 {
            get {
                return ResourceManager.GetString("Comment3_3", resourceCulture);
            }
        }
        
        internal static string Comment3_4 {
            get {
                return ResourceManager.GetString("Comment3_4", resourceCulture);
            }
        }
        
        internal static string Comment3_5 {
            get {
                return ResourceManager.GetString("Comment3_5", resourceCulture);
            }
        }
        
        internal static string Comment3_6 {
            get {
                return ResourceManager.GetString("Comment3_6", resourceCulture);
            }
        }
        
        internal static string Comment3_7 {
            get {
                return ResourceManager.GetString("Comment3_7", resourceCulture);
            }
        }
        
        internal static string Comment3_8 {
            get {
                return ResourceManager.GetString("Comment3_8", resourceCulture);
            }
        }
        
        internal static string Comment4_1 {
            get {
                return ResourceManager.GetString("Comment4_1", resourceCulture);
            }
        }
        
        internal static string Comment4_2 {
            get {
                return ResourceManager.GetString("Comment4_2", resourceCulture);
            }
        }
        
        internal static string Comment4_3 {
            get {
                return ResourceManager.GetString("Comment4_3", resourceCulture);
            }
        }
        
        internal static string Comment4_4 {
            get {
                return ResourceManager.GetString("Comment4_4", resourceCulture);
            }
        }
        
        internal static string Comment4_5 {
            get {
                return ResourceManager.GetString("Comment4_5", resourceCulture);
            }
        }
        
        internal static string Comment4_6 {
            get {
                return ResourceManager.GetString("Comment4_6", resourceCulture);
            }
        }
        
        internal static string Comment4_7 {
            get {
                return ResourceManager.GetString("Comment4_7", resourceCulture);
            }
        }
        
        internal static string Comment4_8 {
            get {
                return ResourceManager.GetString("Comment4_8", resourceCulture);
            }
        }
        
        internal static string Comment5_1 {
            get {
                return ResourceManager.GetString("Comment5_1", resourceCulture);
            }
        }
        
        internal static string Comment5_2 {
            get {
                return ResourceManager.GetString("Comment5_2", resourceCulture);
            }
        }
        
        internal static string Comment5_3 {
            get {
                return ResourceManager.GetString("Comment5_3", resourceCulture);
            }
        }
        
        internal static string Comment5_4 {
            get {
                return ResourceManager.GetString("Comment5_4", resourceCulture);
            }
        }
        
        internal static string Comment5_5 {
            get {
                return ResourceManager.GetString("Comment5_5", resourceCulture);
            }
        }
        
        internal static string Comment5_6 {
            get {
                return ResourceManager.GetString("Comment5_6", resourceCulture);
            }
        }
        
        internal static string Comment5_7 {
            get {
                return ResourceManager.GetString("Comment5_7", resourceCulture);
            }
        }
        
        internal static string Comment5_8 {
            get {
                return ResourceManager.GetString("Comment5_8", resourceCulture);
            }
        }
        
        internal static string Comment6_1 {
            get {
                return ResourceManager.GetString("Comment6_1", resourceCulture);
            }
        }
        
        internal static string Comment6_2 {
            get {
                return ResourceManager.GetString("Comment6_2", resourceCulture);
            }
        }
        
        internal static string Comment6_3 {
            get {
                return ResourceManager.GetString("Comment6_3", resourceCulture);
            }
        }
        
        internal static string Comment6_4 {
            get {
                return ResourceManager.GetString("Comment6_4", resourceCulture);
            }
        }
        
        internal static string Comment6_5 {
            get {
                return ResourceManager.GetString("Comment6_5", resourceCulture);
            }
        }
        
        internal static string Comment6_6 {
            get {
                return ResourceManager.GetString("Comment6_6", resourceCulture);
            }
        }
        
        internal static string Comment6_7 {
            get {
                return ResourceManager.GetString("Comment6_7", resourceCulture);
            }
        }
        
        internal static string Comment6_8 {
            get {
                return ResourceManager.GetString("Comment6_8", resourceCulture);
            }
        }
        
        internal static string Comment7_1 {
            get {
                return ResourceManager.GetString("Comment7_1", resourceCulture);
            }
        }
        
        internal static string Comment7_2 {
            get {
                return ResourceManager.GetString("Comment7_2", resourceCulture);
            }
        }
        
        internal static string Comment7_3 {
            get {
                return ResourceManager.GetString("Comment7_3", resourceCulture);
            }
        }
        
        internal static string Comment7_4 {
            get {
                return ResourceManager.GetString("Comment7_4", resourceCulture);
            }
        }
        
        internal static string Comment7_5 {
            get {
                return ResourceManager.GetString("Comment7_5", resourceCulture);
            }
        }
        
        internal static string Comment7_6 {
            get {
                return ResourceManager.GetString("Comment7_6", resourceCulture);
            }
        }
        
        internal static string Comment7_7 {
            get {
                return ResourceManager.GetString("Comment7_7", resourceCulture);
            }
        }
        
        internal static string Comment7_8 {
            get {
                return ResourceManager.GetString("Comment7_8", resourceCulture);
            }
        }
        
        internal static string Comment8_1 {
            get {
                return ResourceManager.GetString("Comment8_1", resourceCulture);
            }
        }
        
        internal static string Comment8_2 {
            get {
                return ResourceManager.GetString("Comment8_2", resourceCulture);
            }
        }
        
        internal static string Comment8_3 {
            get {
                return ResourceManager.GetString("Comment8_3", resourceCulture);
            }
        }
        
        internal static string Comment8_4 {
            get {
                return ResourceManager.GetString("Comment8_4", resourceCulture);
            }
        }
        
        internal static string Comment8_5 {
            get {
                return ResourceManager.GetString("Comment8_5", resourceCulture);
            }
        }
        
        internal static string Comment8_6 {
            get {
                return ResourceManager.GetString("Comment8_6", resourceCulture);
            }
        }
        
        internal static string Comment8_7 {
            get {
                return ResourceManager.GetString("Comment8_7", resourceCulture);
            }
        }
        
        internal static string Comment8_8 {
            get {
                return ResourceManager.GetString("Comment8_8", resourceCulture);
            }
        }
        
        internal static string Comment9_1 {
            get {
                return ResourceManager.GetString("Comment9_1", resourceCulture);
            }
        }
        
        internal static string Comment9_2 {
            get {
                return ResourceManager.GetString("Comment9_2", resourceCulture);
            }
        }
        
        internal static string Comment9_3 {
            get {
                return ResourceManager.GetString("Comment9_3", resourceCulture);
            }
        }
        
        internal static string Comment9_4 {
            get {
                return ResourceManager.GetString("Comment9_4", resourceCulture);
            }
        }
        
        internal static string Comment9_5 {
            get {
                return ResourceManager.GetString("Comment9_5", resourceCulture);
            }
        }
        
        internal static string Comment9_6 {
            get {
                return ResourceManager.GetString("Comment9_6", resourceCulture);
            }
        }
        
        internal static string Comment9_7 {
            get {
                return ResourceManager.GetString("Comment9_7", resourceCulture);
            }
        }
        
        internal static string Comment9_8 {
            get {
                return ResourceManager.GetString("Comment9_8", resourceCulture);
            }
        }
        
        internal static string KeyName1_1 {
            get {
                return ResourceManager.GetString("KeyName1_1", resourceCulture);
            }
        }
        
        internal static string KeyName1_2 {
            get {
                return ResourceManager.GetString("KeyName1_2", resourceCulture);
            }
        }
        
        internal static string KeyName1_3 {
            get {
                return ResourceManager.GetString("KeyName1_3", resourceCulture);
            }
        }
        
        internal static string KeyName1_4 {
            get {
                return ResourceManager.GetString("KeyName1_4", resourceCulture);
            }
        }
        
        internal static string KeyName1_5 {
            get {
                return ResourceManager.GetString("KeyName1_5", resourceCulture);
            }
        }
        
        internal static string KeyName1_6 {
            get {
                return ResourceManager.GetString("KeyName1_6", resourceCulture);
            }
        }
        
        internal static string KeyName1_7 {
            get {
                return ResourceManager.GetString("KeyName1_7", resourceCulture);
            }
        }
        
        internal static string KeyName1_8 {
            get {
                return ResourceManager.GetString("KeyName1_8", resourceCulture);
            }
        }
        
        internal static string KeyName2_1 {
            get {
                return ResourceManager.GetString("KeyName2_1", resourceCulture);
            }
        }
        
        internal static string KeyName2_2 {
            get {
                return ResourceManager.GetString("KeyName2_2", resourceCulture);
            }
        }
        
        internal static string KeyName2_3 {
            get {
                return ResourceManager.GetString("KeyName2_3", resourceCulture);
            }
        }
        
        internal static string KeyName2_4 {
            get {
                return ResourceManager.GetString("KeyName2_4", resourceCulture);
            }
        }
        
        internal static string KeyName2_5 {
            get {
                return ResourceManager.GetString("KeyName2_5", resourceCulture);
            }
        }
        
        internal static string KeyName2_6 {
            get {
                return ResourceManager.GetString("KeyName2_6", resourceCulture);
            }
        }
        
        internal static string KeyName2_7 {
            get {
                return ResourceManager.GetString("KeyName2_7", resourceCulture);
            }
        }
        
        internal static string KeyName2_8 {
            get {
                return ResourceManager.GetString("KeyName2_8", resourceCulture);
            }
        }
        
        internal static string KeyName3_1 {
            get {
                return ResourceManager.GetString("KeyName3_1", resourceCulture);
            }
        }
        
        internal static string KeyName3_2 {
            get {
                return ResourceManager.GetString("KeyName3_2", resourceCulture);
            }
        }
        
        internal static string KeyName3_3 {
            get {
                return ResourceManager.GetString("KeyName3_3", resourceCulture);
            }
        }
        
        internal static string KeyName3_4 {
            get {
                return ResourceManager.GetString("KeyName3_4", resourceCulture);
            }
        }
        
        internal static string KeyName3_5 {
            get {
                return ResourceManager.GetString("KeyName3_5", resourceCulture);
            }
        }
        
        internal static string KeyName3_6 {
            get {
                return ResourceManager.GetString("KeyName3_6", resourceCulture);
            }
        }
        
        internal static string KeyName3_7 {
            get {
                return ResourceManager.GetString("KeyName3_7", resourceCulture);
            }
        }
        
        internal static string KeyName3_8 {
            get {
                return ResourceManager.GetString("KeyName3_8", resourceCulture);
            }
        }
        
        internal static string KeyName4_1 {
            get {
                return ResourceManager.GetString("KeyName4_1", resourceCulture);
            }
        }
        
        internal static string KeyName4_2 {
            get {
                return ResourceManager.GetString("KeyName4_2", resourceCulture);
            }
        }
        
        internal static string KeyName4_3 {
            get {
                return ResourceManager.GetString("KeyName4_3", resourceCulture);
            }
        }
        
        internal static string KeyName4_4 {
            get {
                return ResourceManager.GetString("KeyName4_4", resourceCulture);
            }
        }
        
        internal static string KeyName4_5 {
            get {
                return ResourceManager.GetString("KeyName4_5", resourceCulture);
            }
        }
        
        internal static string KeyName4_6 {
            get {
                return ResourceManager.GetString("KeyName4_6", resourceCulture);
            }
        }
        
        internal static string KeyName4_7 {
            get {
                return ResourceManager.GetString("KeyName4_7", resourceCulture);
            }
        }
        
        internal static string KeyName4_8 {
            get {
                return ResourceManager.GetString("KeyName4_8", resourceCulture);
            }
        }
        
        internal static string KeyName5_1 {
            get {
                return ResourceManager.GetString("KeyName5_1", resourceCulture);
            }
        }
        
        internal static string KeyName5_2 {
            get {
                return ResourceManager.GetString("KeyName5_2", resourceCulture);
            }
        }
        
        internal static string KeyName5_3 {
            get {
                return ResourceManager.GetString("KeyName5_3", resourceCulture);
            }
        }
        
        internal static string KeyName5_4 {
            get {
                return ResourceManager.GetString("KeyName5_4", resourceCulture);
            }
        }
        
        internal static string KeyName5_5 {
            get {
                return ResourceManager.GetString("KeyName5_5", resourceCulture);
            }
        }
        
        internal static string KeyName5_6 {
            get {
                return ResourceManager.GetString("KeyName5_6", resourceCulture);
            }
        }
        
        internal static string KeyName5_7 {
            get {
                return ResourceManager.GetString("KeyName5_7", resourceCulture);
            }
        }
        
        internal static string KeyName5_8 {
            get {
                return ResourceManager.GetString("KeyName5_8", resourceCulture);
            }
        }
        
        internal static string KeyName6_1 {
            get {
                return ResourceManager.GetString("KeyName6_1", resourceCulture);
            }
        }
        
        internal static string KeyName6_2 {
            get {
                return ResourceManager.GetString("KeyName6_2", resourceCulture);
            }
        }
        
        internal static string KeyName6_3 {
            get {
                return ResourceManager.GetString("KeyName6_3", resourceCulture);
            }
        }
        
        internal static string KeyName6_4 {
            get {
                return ResourceManager.GetString("KeyName6_4", resourceCulture);
            }
        }
        
        internal static string KeyName6_5 {
            get {
                return ResourceManager.GetString("KeyName6_5", resourceCulture);
            }
        }
        
        internal static string KeyName6_6 {
            get {
                return ResourceManager.GetString("KeyName6_6", resourceCulture);
            }
        }
        
        internal static string KeyName6_7 {
            get {
                return ResourceManager.GetString("KeyName6_7", resourceCulture);
            }
        }
        
        internal static string KeyName6_8 {
            get {
                return ResourceManager.GetString("KeyName6_8", resourceCulture);
            }
        }
        
        internal static string KeyName7_1 {
            get {
                return ResourceManager.GetString("KeyName7_1", resourceCulture);
            }
        }
        
        internal static string KeyName7_2 {
            get {
                return ResourceManager.GetString("KeyName7_2", resourceCulture);
            }
        }
        
        internal static string KeyName7_3 {
            get {
                return ResourceManager.GetString("KeyName7_3", resourceCulture);
            }
        }
        
        internal static string KeyName7_4 {
            get {
                return ResourceManager.GetString("KeyName7_4", resourceCulture);
            }
        }
        
        internal static string KeyName7_5 {
            get {
                return ResourceManager.GetString("KeyName7_5", resourceCulture);
            }
        }
        
        internal static string KeyName7_6 {
            get {
                return ResourceManager.GetString("KeyName7_6", resourceCulture);
            }
        }
        
        internal static string KeyName7_7 {
            get {
                return ResourceManager.GetString("KeyName7_7", resourceCulture);
            }
        }
        
        internal static string KeyName7_8 {
            get {
                return ResourceManager.GetString("KeyName7_8", resourceCulture);
            }
        }
        
        internal static string KeyName8_1 {
            get {
                return ResourceManager.GetString("KeyName8_1", resourceCulture);
            }
        }
        
        internal static string KeyName8_2 {
            get {
                return ResourceManager.GetString("KeyName8_2", resourceCulture);
            }
        }
        
        internal static string KeyName8_3 {
            get {
                return ResourceManager.GetString("KeyName8_3", resourceCulture);
            }
        }
        
        internal static string KeyName8_4 {
            get {
                return ResourceManager.GetString("KeyName8_4", resourceCulture);
            }
        }
        
        internal static string KeyName8_5 {
            get {
                return ResourceManager.GetString("KeyName8_5", resourceCulture);
            }
        }
        
        internal static string KeyName8_6 {
            get {
                return ResourceManager.GetString("KeyName8_6", resourceCulture);
            }
        }
        
        internal static string KeyName8_7 {
            get {
                return ResourceManager.GetString("KeyName8_7", resourceCulture);
            }
        }
        
        internal static string KeyName8_8 {
            get {
                return ResourceManager.GetString("KeyName8_8", resourceCulture);
            }
        }
        
        internal static string KeyName9_1 {
            get {
                return ResourceManager.GetString("KeyName9_1", resourceCulture);
            }
        }
        
        internal static string KeyName9_2 {
            get {
                return ResourceManager.GetString("KeyName9_2", resourceCulture);
            }
        }
        
        internal static string KeyName9_3 {
            get {
                return ResourceManager.GetString("KeyName9_3", resourceCulture);
            }
        }
        
        internal static string KeyName9_4 {
            get {
                return ResourceManager.GetString("KeyName9_4", resourceCulture);
            }
        }
        
        internal static string KeyName9_5 {
            get {
                return ResourceManager.GetString("KeyName9_5", resourceCulture);
            }
        }
        
        internal static string KeyName9_6 {
            get {
                return ResourceManager.GetString("KeyName9_6", resourceCulture);
            }
        }
        
        internal static string KeyName9_7 {
            get {
                return ResourceManager.GetString("KeyName9_7", resourceCulture);
            }
        }
        
        internal static string KeyName9_8 {
            get {
                return ResourceManager.GetString("KeyName9_8", resourceCulture);
            }
        }
        
        internal static string SheetName1 {
            get {
                return ResourceManager.GetString("SheetName1", resourceCulture);
            }
        }
        
        internal static string SheetName2 {
            get {
                return ResourceManager.GetString("SheetName2", resourceCulture);
            }
        }
        
        internal static string SheetName3 {
            get {
                return ResourceManager.GetString("SheetName3", resourceCulture);
            }
        }
        
        internal static string SheetName4 {
            get {
                return ResourceManager.GetString("SheetName4", resourceCulture);
            }
        }
        
        internal static string SheetName5 {
            get {
                return ResourceManager.GetString("SheetName5", resourceCulture);
            }
        }
        
        internal static string SheetName6 {
            get {
                return ResourceManager.GetString("SheetName6", resourceCulture);
            }
        }
        
        internal static string SheetName7 {
            get {
                return ResourceManager.GetString("SheetName7", resourceCulture);
            }
        }
        
        internal static string SheetName8 {
            get {
                return ResourceManager.GetString("SheetName8", resourceCulture);
            }
        }
        
        internal static string SheetName9 {
            get {
                return ResourceManager.GetString("SheetName9", resourceCulture);
            }
        }
    }
}

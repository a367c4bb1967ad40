/*
 * Saves a ControlModel to a fixed binary file and reads it back with BinaryFormatter. Serialize
 * and DeSerialize share the single path in strFile, so a read returns whatever the last write
 * stored. Reading before any write fails when the file is absent. On read, a nested binder limits
 * the types the stream may name to ControlModel and WebBrowser.
 */
using System;

using _torneVik.GameBox.Common;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace _torneVik.GameBox.Control
{
    public class BinarySerialize
    {
        //序列化,如果没有此文件就创建它
        public void Serialize(ControlModel controlModel)
        {
            // FileMode.Create overwrites an existing file or makes a new one, but the Serializable
            // folder itself must already exist or opening the stream throws.
            using (FileStream objFileStream = new FileStream(strFile, FileMode.Create))
            {
                BinaryFormatter objBinaryFormat = new BinaryFormatter();
                objBinaryFormat.Serialize(objFileStream, controlModel);
            }
        }

        //反序列化
        public ControlModel DeSerialize()
        {
            ControlModel controlModel;
            // FileMode.Open throws when the file is missing rather than returning null, so callers
            // see an exception on a first run.
            using (FileStream objFileStream = new FileStream(strFile, FileMode.Open))
            {
                BinaryFormatter objBinaryFormat = new BinaryFormatter();
                objBinaryFormat.Binder = new ControlModelBinder();
                controlModel = (ControlModel)objBinaryFormat.Deserialize(objFileStream);  //一般不做类型判断
            }
            return controlModel;
        }

        private string strFile = Utils.GetStartPath() + "/Serializable/ControlModel.data";//被序列化对象的存储路径

        //只允许反序列化已知类型
        private sealed class ControlModelBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Matching is by full type name only and the assembly name is ignored; any name
                // other than the two below ends the read with a SerializationException.
                if (typeName == typeof(ControlModel).FullName)
                {
                    return typeof(ControlModel);
                }
                if (typeName == typeof(WebBrowser).FullName)
                {
                    return typeof(WebBrowser);
                }
                throw new SerializationException("不允许的类型: " + typeName);
            }
        }
    }

}

using System.ComponentModel;

namespace Common
{
    //发序列化通过反射调用保留函数
	public abstract class IObject: ISupportInitialize
	{

	    //反序列化之前

        public virtual void BeginInit()
        {
        }

     
        //反序列化之后
        public virtual void EndInit()
        {
        }
	}
}

/*
 * Event wrapper contract: Invoke takes any number of object arguments, and Dispose receives one
 * object.
 */
using System;

namespace Common
{
	//描述: 事件封装类接口
	public interface IEvent
	{
		void Invoke(params System.Object[] kPara);
		void Dispose(System.Object obj);
	}
}

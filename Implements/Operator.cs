/*
 * Implements IOperator; calling Operate only writes one fixed line to the console.
 */
using System;
using Contracts;

namespace Implements
{
    // 实现类继承接口
    public class Operator : IOperator
    {
        // 实现接口的方法
        public void Operate()
        {
            Console.WriteLine("我没有 Bug！");
        }
    }
}

/*
 * Creates an Operator, holds it as IOperator, and calls Operate through that interface.
 */
using Contracts;
using Implements;

namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            // 调用方只依赖接口
            IOperator @operator = new Operator();
            @operator.Operate();
        }
    }
}

namespace Contracts
{
    // 接口
    public interface IOperator
    {
        // 接口的方法
        void Operate();
    }
}

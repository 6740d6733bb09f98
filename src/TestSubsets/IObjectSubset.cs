using System;

namespace Enterprise.Configuration.Subsets.TestSubsets
{
    /// <summary> Сабсет тестовый </summary>
    public interface IObjectSubset
    {
        /// <summary> Задача1 </summary>
        ITestTask MyTask1 { get; set; }
    }

    /// <summary> Задача </summary>
    public interface ITestTask
    {
        /// <summary> Имя задачи - GetTaskName </summary>
        [DefaultPropertyValue("testtask_string")]
        string TaskName { get; set; }

        /// <summary> Начало задачи - GetTaskStart</summary>
        [DefaultPropertyValue("01/14/2009 12:13:14")]
        DateTime TaskStart { get; set; }

        /// <summary> Возраст задачи - GetTaskAge </summary>
        [DefaultPropertyValue(1)]
        int TaskAge { get; set; }

        /// <summary> Перечисление задачи </summary>
        [DefaultPropertyValue(TestEnum.Third)]
        TestEnum TaskEnum { get; set; }
    }
}

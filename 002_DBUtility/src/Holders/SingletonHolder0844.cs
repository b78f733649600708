using System;
using Model;

namespace Holders
{
    public static class SingletonHolder0844
    {
        public static DateTime Read(InsertVip model) => model.Birthday;
    }
}

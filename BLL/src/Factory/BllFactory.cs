/*
 * Each method builds a new instance on every call, with no caching and no shared state, so every
 * caller gets its own object. Most methods are named after the type they return.
 */
using BLL.Interface;
using Model;
using System;

namespace BLL.Factory
{
    /// <summary>
    /// New business objects for the web service (account sets, bills, customer notes, VIP cards, collections).
    /// </summary>
    public static class BllFactory
    {
        public static Belrator_CustomerDal GetBelrator_CustomerDal()
        {
            return new Belrator_CustomerDal();
        }

        public static TestZT TestZT()
        {
            return new TestZT();
        }

        public static Users Users()
        {
            return new Users();
        }

        /// <summary>
        /// Builds the same type as BLLInterfaceFactory.GetSubmitBill; the two calls give separate
        /// objects.
        /// </summary>
        public static SubmitBill SubmitBill()
        {
            return new SubmitBill();
        }

        public static Belrator_BTypeNoteBLL Belrator_BTypeNoteBLL()
        {
            return new Belrator_BTypeNoteBLL();
        }

        public static GetBtypeSignDataBLL GetBtypeSignDataBLL()
        {
            return new GetBtypeSignDataBLL();
        }

        public static InsertVipCardBLL InsertVipCardBLL()
        {
            return new InsertVipCardBLL();
        }

        public static PtypeCollectionBLL PtypeCollectionBLL()
        {
            return new PtypeCollectionBLL();
        }

        public static Belrator_PtypeCollectionEntity Belrator_PtypeCollectionEntity()
        {
            return new Belrator_PtypeCollectionEntity();
        }

    }
}

/*
 * Creates Entity Framework presentation contexts, normal or flat, over the database connection of
 * a company file. Each method casts the file's connection and asks it for a cached database
 * connection. It picks retry settings for opening the database, builds EF options over that
 * connection and passes all of it to the context constructor. A null company file or a null
 * connection throws before any of this happens.
 */
using Microsoft.EntityFrameworkCore;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.API.Core;
using VALNEVIK.Huxley.VersionIndependent.Utilities.SQL;

using System;
using System.Data;
using System.Data.Common;

namespace VALNEVIK.Huxley.Presentation.Core
{
    public static class DataContextFactory
    {
        public static IEFPresentationContext GetEFContext(ICompanyFile cf)
        {
            if (cf != null)
            {
                // Casting a null Connection gives null, which the check below catches; a
                // connection of any other type throws InvalidCastException here.
                var connection = (ISAPIConnection)cf.Connection;
                if (connection == null)
                {
                    throw new ArgumentException("Connection not valid", nameof(connection));
                }

                // The returned flag and the out connection are both passed unchanged to the
                // context constructor.
                bool connectionIsCached = connection.GetCachedConnection(out IDbConnection pDatabaseConnection);

                // The defaults are three attempts and an interval of 10 * 1000 = 10000; Azure
                // connections replace both with their own configured values.
                int databaseOpenRetryCount = 3;
                int databaseOpenRetryInterval = 10 * 1000;
                if (connection.IsSqlAzureConnection)
                {
                    databaseOpenRetryCount = connection.DatabaseOpenRetryCount;
                    databaseOpenRetryInterval = connection.DatabaseOpenRetryInterval;
                }

                RetryDbAction retryActionForDbConnection = new RetryDbAction(databaseOpenRetryCount, databaseOpenRetryInterval);

                // The EF options need a DbConnection, so the interface-typed connection is cast
                // here; the constructor still receives the original reference as well.
                DbConnection databaseConnection = (DbConnection)pDatabaseConnection;

                var optionsBuilder = new DbContextOptionsBuilder();


                DbContextOptions contextOptions = optionsBuilder.GetPresentationOptions(databaseConnection);

                IEFPresentationContext dataContext =
                    new HuxleyPresentationDataContext(connection, pDatabaseConnection, contextOptions, connectionIsCached, retryActionForDbConnection);

                return dataContext;
            }

            // A null company file is reported as a HuxleyApplicationException with the
            // NullArgument code, not as ArgumentNullException.
            throw new HuxleyApplicationException(ExceptionCodes.NullArgument, "ICompanyFile cf was null");
        }

        public static IEFFlatPresentationContext GetEFFlatContext(ICompanyFile cf)
        {
            if (cf != null)
            {
                var connection = (ISAPIConnection)cf.Connection;
                if (connection == null)
                {
                    throw new ArgumentException("Connection not valid", nameof(connection));
                }

                bool connectionIsCached = connection.GetCachedConnection(out IDbConnection pDatabaseConnection);

                int databaseOpenRetryCount = 3;
                int databaseOpenRetryInterval = 10 * 1000;
                // Azure is detected here by the concrete connection type, where GetEFContext reads
                // the IsSqlAzureConnection property.
                if (connection is SqlAzureConnection)
                {
                    databaseOpenRetryCount = connection.DatabaseOpenRetryCount;
                    databaseOpenRetryInterval = connection.DatabaseOpenRetryInterval;
                }

                RetryDbAction retryActionForDbConnection = new RetryDbAction(databaseOpenRetryCount, databaseOpenRetryInterval);

                DbConnection databaseConnection = (DbConnection)pDatabaseConnection;

                var optionsBuilder = new DbContextOptionsBuilder();

                DbContextOptions contextOptions = optionsBuilder.GetPresentationOptions(databaseConnection);

                IEFFlatPresentationContext dataContext =
                    new HuxleyFlatPresentationDataContext(connection, pDatabaseConnection, contextOptions, connectionIsCached, retryActionForDbConnection);

                return dataContext;
            }

            throw new HuxleyApplicationException(ExceptionCodes.NullArgument, "ICompanyFile cf was null");
        }
    }
}

SELECT COALESCE(b."CachedAmount", 0) + COALESCE(b."CachedTaxAmount", 0) - COALESCE(b."AppliedAmount", 0) AS "Balance", b."CardId" AS "SupplierDataRecordId",

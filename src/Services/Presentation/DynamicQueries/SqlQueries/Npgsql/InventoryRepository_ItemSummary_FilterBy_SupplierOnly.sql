 AND "Items"."SupplierName" ILIKE '%{1}%'

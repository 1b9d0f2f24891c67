SELECT COUNT(*)::int FROM {0} WHERE "RecordID" > {1}

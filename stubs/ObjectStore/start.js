// Stand-in for the S3 object store that the app uploads pictures, picture data, reports and logs to.
// Usage: node start.js DIR PORT  -- serves DIR on 127.0.0.1:PORT with the app's key pair and buckets.
'use strict';
const S3rver = require('s3rver');
const { DUMMY_ACCOUNT } = require('s3rver/lib/models/account');

const [directory, port] = process.argv.slice(2);
if (!directory || !port) {
  console.error('usage: node start.js DIR PORT');
  process.exit(2);
}
// The key pair that src/ObjStoreAndroid.cs sends.
DUMMY_ACCOUNT.createKeyPair('YOUR_ACCESS_KEY', 'YOUR_SECRET_KEY');
const buckets = ['photos', 'logs', 'photopickup', 'photopickupyork', 'photopickuprich',
  'reportbucket', 'reportbucketyork', 'reportbucketrich'];

const server = new S3rver({
  address: '127.0.0.1',
  port: Number(port),
  directory,
  silent: true,
  configureBuckets: buckets.map(name => ({ name })),
});
server.run().then(({ address, port }) => {
  console.log(`listening on http://${address}:${port}`);
}, err => {
  console.error(err);
  process.exit(1);
});
for (const sig of ['SIGINT', 'SIGTERM']) process.on(sig, () => server.close(() => process.exit(0)));

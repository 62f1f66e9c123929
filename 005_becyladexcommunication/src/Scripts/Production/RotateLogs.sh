sudo logrotate -f /etc/logrotate.conf
